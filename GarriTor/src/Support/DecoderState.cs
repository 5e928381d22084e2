using System;

namespace Support
{
	/// <summary>
	/// Holds all per-frame decoder state in one object, so every field is allocated when an
	/// instance is created and callers read and write the fields directly.
	/// </summary>
	internal sealed class DecoderState
	{
		/// <summary>
		/// Signature of the routine that decodes one row without a reference block; rowsA/valuesA
		/// and rowsB/valuesB are passed as pairs of a jagged table and a flat array.
		/// </summary>
		public delegate int RowDecodeCallback(FrameInfo frame, ObjectFactory factory, CharTables tables, BlockSize size, int first, int second, SocketEventHelper helper, int[][] rowsA, int[] valuesA, int[][] rowsB, int[] valuesB);

		/// <summary>
		/// Same as RowDecodeCallback but with a reference block, and it passes an extra value back
		/// through result.
		/// </summary>
		public delegate int RowDecodeRefCallback(FrameInfo frame, ObjectFactory factory, CharTables tables, BlockSize current, BlockSize reference, int first, int second, ref int result, SocketEventHelper helper, int[][] rowsA, int[] valuesA, int[][] rowsB, int[] valuesB);

		public long StartOffset;

		public long Position01;

		public uint Word01;

		/// <summary>
		/// Each coefficient table has one row per quantizer index (BitLayout.QIndexRange rows) with
		/// 16 shorts per row, so any index used here must stay inside that range.
		/// </summary>
		public short[][] CoefficientTableA = JaggedArrays.CreateShortJagged(BitLayout.QIndexRange, 16);

		public short[][] CoefficientTableB = JaggedArrays.CreateShortJagged(BitLayout.QIndexRange, 16);

		public short[][] CoefficientTableC = JaggedArrays.CreateShortJagged(BitLayout.QIndexRange, 16);

		public short[][] CoefficientTableD = JaggedArrays.CreateShortJagged(BitLayout.QIndexRange, 16);

		public FrameInfo Bitstream = new FrameInfo();

		public DecoderState3 Entropy = new DecoderState3();

		public int Value001;

		public int Value002;

		public int Value003;

		public int Value004;

		public int Value005;

		public int Value006;

		public int Value007;

		public int Value008;

		public int Value009;

		public int Value010;

		public short[][] CoefficientTableE = JaggedArrays.CreateShortJagged(BitLayout.QIndexRange, 16);

		public Counters CountersA = new Counters();

		public Counters CountersB = new Counters();

		public short[][] CoefficientTableF = JaggedArrays.CreateShortJagged(BitLayout.QIndexRange, 16);

		public short[][] CoefficientTableG = JaggedArrays.CreateShortJagged(BitLayout.QIndexRange, 16);

		public short[][] CoefficientTableH = JaggedArrays.CreateShortJagged(BitLayout.QIndexRange, 16);

		public short[][] CoefficientTableI = JaggedArrays.CreateShortJagged(BitLayout.QIndexRange, 16);

		public short[][] CoefficientTableJ = JaggedArrays.CreateShortJagged(BitLayout.QIndexRange, 16);

		public short[][] CoefficientTableK = JaggedArrays.CreateShortJagged(BitLayout.QIndexRange, 16);

		public short[][] CoefficientTableL = JaggedArrays.CreateShortJagged(BitLayout.QIndexRange, 16);

		public short[][] CoefficientTableM = JaggedArrays.CreateShortJagged(BitLayout.QIndexRange, 16);

		public short[][] CoefficientTableN = JaggedArrays.CreateShortJagged(BitLayout.QIndexRange, 16);

		public short[][] CoefficientTableO = JaggedArrays.CreateShortJagged(BitLayout.QIndexRange, 16);

		public SessionState Session = new SessionState();

		public DataHandler HandlerA = new DataHandler();

		public DataHandler HandlerB = new DataHandler();

		public DataHandler HandlerC = new DataHandler();

		public byte[] InputBuffer;

		public Segment[] Tiles;

		public int Value011;

		public uint Word02;

		public uint Word03;

		public uint Word04;

		public uint Word05;

		public uint Word06;

		public int Value012;

		public int Value013;

		public int Value014;

		public int Value015;

		public int Value016;

		public int Value017;

		public long Position02;

		public long Position03;

		public long Position04;

		public long Position05;

		public long Position06;

		public int Value018;

		public int Value019;

		public int Value020;

		public int Value021;

		public int Value022;

		public double Factor01;

		public double Factor02;

		public double Factor03;

		public double Factor04;

		public int Value023;

		public int Value024;

		public int Value025;

		public int Value026;

		public int Value027;

		public int Value028;

		public long Position07;

		public long Position08;

		public int Value029;

		public int Value030;

		public int Value031;

		public int Value032;

		public int Value033;

		public int Value034;

		public int Value035;

		public int Value036;

		public int Value037;

		public int Value038;

		public long Position09;

		public long Position10;

		public int Value039;

		public int Value040;

		public int Value041;

		public int Value042;

		public int Value043;

		public int Value044;

		public double Factor05;

		public long Position11;

		public long Position12;

		public int Value045;

		public int Value046;

		public int Value047;

		public int Value048;

		public int Value049;

		public int Value050;

		public int Value051;

		public long Position13;

		public int Value052;

		public int Value053;

		public int Value054;

		public int Value055;

		public int Value056;

		public int Value057;

		public int Value058;

		public long Position14;

		public int Value059;

		public int Value060;

		public int Value061;

		public int Value062;

		public int Value063;

		public int Value064;

		public int Value065;

		public int Value066;

		public int Value067;

		public byte[] OutputBuffer;

		public int Value068;

		public int Value069;

		public int Value070;

		public int Value071;

		public int Value072;

		public int Value073;

		public double Factor06;

		public double Factor07;

		public double Factor08;

		public double Factor09;

		public double Factor10;

		public double Factor11;

		public double Factor12;

		public int Value074;

		public long Position15;

		public Coefficients[] CoefficientSets;

		public Coefficients CurrentCoefficients;

		public int Value075;

		public int Value076;

		public int Value077;

		public byte[] Buffer01;

		public byte[] Buffer02;

		public byte[] Buffer03;

		public int Value078;

		public int Value079;

		public int Value080;

		public int Value081;

		public int Value082;

		public uint Word07;

		public int Value083;

		public int Value084;

		public int Value085;

		public int Value086;

		public int Value087;

		public int Value088;

		public int Value089;

		public int Value090;

		public int Value091;

		public int Value092;

		public int Value093;

		public int Value094;

		public int Value095;

		public int Value096;

		public int Value097;

		public int Value098;

		public int Value099;

		public int Value100;

		public int Value101;

		public int Value102;

		public int Value103;

		public int Value104;

		public int Value105;

		public int Value106;

		public int Value107;

		public int Value108;

		public int Value109;

		public int Value110;

		public int Value111;

		public uint Word08;

		public uint Word09;

		public int Value112;

		public double Factor13;

		public double Factor14;

		public double Factor15;

		public int Value113;

		public int Value114;

		public int Value115;

		public int Value116;

		public int Value117;

		public int Value118;

		public int Value119;

		public int Value120;

		public int Value121;

		public int Value122;

		public byte[] Buffer04;

		public byte[] Buffer05;

		public uint Word10;

		public int Value123;

		public int Value124;

		public int Value125;

		public int Value126;

		public byte[] Buffer06;

		public int Value127;

		public int Value128;

		public int Value129;

		public int Value130;

		public BlockHeader FrameHeader;

		public Range SequenceHeader;

		public BlockList[] BlockLists;

		public MultiBlockProcessor ReferenceFrames;

		public Segment Predictor = new Segment();

		public Counters CountersC = new Counters();

		/// <summary>
		/// Fixed at ten entries; code indexing past nine throws instead of growing the array.
		/// </summary>
		public int[] Array01 = new int[10];

		public DecoderState2 SubState = new DecoderState2();

		public int[] Array02 = new int[2];

		public DecoderState.RowDecodeCallback RowDecoder;

		public DecoderState.RowDecodeRefCallback RowRefDecoder;

		public uint Word11;

		public uint Word12;

		public uint Word13;

		public uint Word14;

		public uint Word15;

		public uint Word16;

		public uint Word17;

		public uint Word18;

		public uint Word19;

		public uint Word20;

		public double Quality;

		public int Value131;

		public int Value132;

		public byte[] Buffer07;

		public int Value133;

		/// <summary>
		/// Sized from ConstantTable.ShortValueA09, the same bound the constructor loops over, so
		/// every slot gets an Extent.
		/// </summary>
		public Extent[] Extents = new Extent[(int)ConstantTable.ShortValueA09];

		public DataHandler HandlerD = new DataHandler();

		public int[] Array03 = new int[(int)ConstantTable.ShortValueA08];

		public int[] Array04 = new int[(int)ConstantTable.ShortValueA08];

		public int[] Array05 = new int[(int)ConstantTable.ShortValueB08];

		public int[] Array06 = new int[(int)ConstantTable.ShortValueB09];

		/// <summary>
		/// Two rows of 2047 counters each.
		/// </summary>
		public uint[][] BranchTotals = JaggedArrays.CreateUintJagged(2, 2047);

		/// <summary>
		/// Token counts are indexed by block type, band, context and token, in that order.
		/// </summary>
		public uint[][][][] TokenCounts = JaggedArrays.CreateUintJagged4((int)BitLayout.BlockTypes, (int)BitLayout.CoefficientBands, (int)BitLayout.CoefficientContexts, (int)BitLayout.EntropyTokens);

		/// <summary>
		/// Has one entry fewer than EntropyTokens in its last dimension, which gives one
		/// probability per binary branch; for example, 12 tokens give 11 branches.
		/// </summary>
		public byte[][][][] TokenProbabilities = JaggedArrays.CreateByteJagged4((int)BitLayout.BlockTypes, (int)BitLayout.CoefficientBands, (int)BitLayout.CoefficientContexts, BitLayout.EntropyTokens - 1);

		/// <summary>
		/// Holds a pair of counts for each of the EntropyTokens - 1 branches, matching the shape of
		/// TokenProbabilities.
		/// </summary>
		public uint[][][][][] BranchCounts = JaggedArrays.CreateUintJagged5((int)BitLayout.BlockTypes, (int)BitLayout.CoefficientBands, (int)BitLayout.CoefficientContexts, BitLayout.EntropyTokens - 1, 2);

		public PictureBuffer Picture = new PictureBuffer();

		public uint[] UArray01 = new uint[(int)ConstantTable.ShortValueB01];

		public uint[] UArray02 = new uint[(int)ConstantTable.ShortValueB01];

		public uint[] UArray03 = new uint[(int)ConstantTable.ShortValueB01];

		public uint[] UArray04 = new uint[2];

		public uint[] UArray05 = new uint[2];

		public int[] Array07 = new int[(int)ConstantTable.ShortValueB01];

		public int[] Array08 = new int[(int)ConstantTable.ShortValueB01];

		public int[] Array09 = new int[(int)ConstantTable.ShortValueB01];

		public ConnectionState Dequantizer = new ConnectionState();

		public Extent Filter = new Extent();

		/// <summary>
		/// Must have the same length as Extents; the constructor fills both arrays using one bound.
		/// </summary>
		public DataHandler[] Handlers = new DataHandler[(int)ConstantTable.ShortValueA09];

		public TrackTable Tracks = new TrackTable();

		public int[] Array10 = new int[3];

		public int[] Array11 = new int[3];

		public int[] Array12 = new int[4];

		public int[] Array13 = new int[4];

		public int[] Array14 = new int[512];

		public ValueParser Parser = new ValueParser();

		public int[] Array15 = new int[1024];

		public int[] Array16 = new int[512];

		/// <summary>
		/// Two rows, each BitLayout.MaxLength bytes long, which matches the length of Array17.
		/// </summary>
		public byte[][] Residuals = JaggedArrays.CreateByteJagged(2, BitLayout.MaxLength);

		public int[] Array17 = new int[(int)BitLayout.MaxLength];

		public SocketEventHelper[] Segments;

		public int[] Array18 = new int[128];

		/// <summary>
		/// Array creation leaves reference slots null, so these loops put an object in every slot
		/// before any code reads one.
		/// </summary>
		public DecoderState()
		{
			for (int i = 0; i < ConstantTable.ShortValueA09; i++)
			{
				Extents[i] = new Extent();
			}
			for (int j = 0; j < ConstantTable.ShortValueA09; j++)
			{
				Handlers[j] = new DataHandler();
			}
			// Segments is allocated here with five entries and not in its field declaration, and
			// the loop below must use the same count of five.
			Segments = new SocketEventHelper[5];
			for (int k = 0; k < 5; k++)
			{
				Segments[k] = new SocketEventHelper();
			}
		}
	}
}
