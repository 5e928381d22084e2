#pragma warning disable 1591

namespace Codec
{
	/// <summary>
	/// Holds one encoder's working state as public fields. Arrays sized from NumericBounds and
	/// RateLimits are allocated with the instance. Byte buffers, segments, transform sets, frames
	/// and handlers start null until something assigns them.
	/// </summary>
	internal sealed class Encoder
	{
		public delegate int DecodeStep(DecoderContext context, ChunkContext chunk, MacroblockInfo macroblock, BitCursor cursor, int row, int column, Channel channel, int[][] firstTable, int[] firstArray, int[][] secondTable, int[] secondArray);
		/// <summary>
		/// Works like DecodeStep, but it reads from two cursors and can update the caller's state
		/// through the ref argument.
		/// </summary>
		public delegate int DecodeStepWithRef(DecoderContext context, ChunkContext chunk, MacroblockInfo macroblock, BitCursor firstCursor, BitCursor secondCursor, int row, int column, ref int state, Channel channel, int[][] firstTable, int[] firstArray, int[][] secondTable, int[] secondArray);
		public long LongValue01;
		public long LongValue02;
		public uint UIntValue01;
		public int IntValue001;
		public int IntValue002;
		public int IntValue003;
		public int IntValue004;
		public int IntValue005;
		public int IntValue006;
		public int IntValue007;
		public int IntValue008;
		public int IntValue009;
		public int IntValue010;
		/// <summary>
		/// These single objects are created with the instance, so they start non-null.
		/// </summary>
		public BlockContext CurrentBlockContext = new BlockContext();
		public ChunkHeader FirstChunkHeader = new ChunkHeader();
		public ChunkHeader SecondChunkHeader = new ChunkHeader();
		public HeaderSnapshot Snapshot = new HeaderSnapshot();
		public EventHub Hub1 = new EventHub();
		public EventHub Hub2 = new EventHub();
		public EventHub Hub3 = new EventHub();
		/// <summary>
		/// Only the array is allocated here. Its slots start null, and the constructor fills each
		/// one.
		/// </summary>
		public TimingInfo[] Timings = new TimingInfo[(int)NumericBounds.ShortBound09];
		public EventHub Hub4 = new EventHub();
		public byte[] ByteBuffer01;
		public Segment[] Segments;
		public int IntValue011;
		public uint UIntValue02;
		public uint UIntValue03;
		public uint UIntValue04;
		public uint UIntValue05;
		/// <summary>
		/// This array has the same ShortBound11 length as UIntArray02, UIntArray03 and IntArray01
		/// to IntArray03, so one index can walk all six.
		/// </summary>
		public uint[] UIntArray01 = new uint[(int)NumericBounds.ShortBound11];
		public uint UIntValue06;
		public int IntValue012;
		public int IntValue013;
		public int IntValue014;
		public int IntValue015;
		public int IntValue016;
		public int IntValue017;
		public long LongValue03;
		public long LongValue04;
		public long LongValue05;
		public long LongValue06;
		public long LongValue07;
		public int IntValue018;
		public int IntValue019;
		public int IntValue020;
		public int IntValue021;
		public int IntValue022;
		public double DoubleValue01;
		public double DoubleValue02;
		public double DoubleValue03;
		public double DoubleValue04;
		public int IntValue023;
		public int IntValue024;
		public int IntValue025;
		public int IntValue026;
		public int IntValue027;
		public int IntValue028;
		public long LongValue08;
		public long LongValue09;
		public Segment CurrentSegment = new Segment();
		public int IntValue029;
		public int IntValue030;
		public int IntValue031;
		public int IntValue032;
		public int IntValue033;
		public int IntValue034;
		public int IntValue035;
		public int IntValue036;
		public int IntValue037;
		public int IntValue038;
		public long LongValue10;
		public long LongValue11;
		public int IntValue039;
		public int IntValue040;
		public int IntValue041;
		public int IntValue042;
		public int IntValue043;
		public int IntValue044;
		public double DoubleValue05;
		public long LongValue12;
		public long LongValue13;
		public int IntValue045;
		public int IntValue046;
		public int IntValue047;
		public int IntValue048;
		public int IntValue049;
		public int IntValue050;
		public int IntValue051;
		public long LongValue14;
		public int IntValue052;
		public int IntValue053;
		public int IntValue054;
		public int IntValue055;
		public int IntValue056;
		public int IntValue057;
		public int IntValue058;
		public long LongValue15;
		public int IntValue059;
		public int IntValue060;
		public int IntValue061;
		public int IntValue062;
		public int IntValue063;
		public int IntValue064;
		public int IntValue065;
		public int IntValue066;
		public int IntValue067;
		public int IntValue068;
		public byte[] ByteBuffer02;
		public int IntValue069;
		public int IntValue070;
		public int IntValue071;
		public int IntValue072;
		public int IntValue073;
		public double DoubleValue06;
		public double DoubleValue07;
		public double DoubleValue08;
		public double DoubleValue09;
		public double DoubleValue10;
		public double DoubleValue11;
		public double DoubleValue12;
		public int IntValue074;
		public long LongValue16;
		public TransformValues[] TransformValueSets;
		public TransformValues CurrentTransformValues;
		public int IntValue075;
		public int IntValue076;
		public int IntValue077;
		public byte[] ByteBuffer03;
		public byte[] ByteBuffer04;
		public byte[] ByteBuffer05;
		public int IntValue078;
		public int IntValue079;
		public int IntValue080;
		public int IntValue081;
		public int IntValue082;
		public uint UIntValue07;
		public int IntValue083;
		public int IntValue084;
		public int IntValue085;
		public int IntValue086;
		public int IntValue087;
		public int IntValue088;
		public int IntValue089;
		public int IntValue090;
		public int IntValue091;
		public int IntValue092;
		public int IntValue093;
		public int IntValue094;
		public int IntValue095;
		public int IntValue096;
		public int IntValue097;
		public int IntValue098;
		public int IntValue099;
		public int IntValue100;
		public int IntValue101;
		public int IntValue102;
		public int IntValue103;
		public int IntValue104;
		public int IntValue105;
		public int IntValue106;
		public int IntValue107;
		public int IntValue108;
		public int IntValue109;
		public int IntValue110;
		public int IntValue111;
		public uint UIntValue08;
		public uint UIntValue09;
		public int IntValue112;
		public double DoubleValue13;
		public double DoubleValue14;
		public double DoubleValue15;
		public int IntValue113;
		public int IntValue114;
		public int IntValue115;
		public int IntValue116;
		public int IntValue117;
		public int IntValue118;
		public int IntValue119;
		public int IntValue120;
		public int IntValue121;
		public int IntValue122;
		public byte[] ByteBuffer06;
		public byte[] ByteBuffer07;
		public uint UIntValue10;
		public int IntValue123;
		public int IntValue124;
		public int IntValue125;
		public int IntValue126;
		public byte[] ByteBuffer08;
		public int IntValue127;
		public int IntValue128;
		public int IntValue129;
		public int IntValue130;
		/// <summary>
		/// Frames, Timing, ChannelGroups, Writer and both decode handlers start null and must be
		/// assigned before use.
		/// </summary>
		public FrameTable Frames;
		public TimeUtility Timing;
		public ChannelGroup2[] ChannelGroups;
		public ChannelWriter Writer;
		public Encoder.DecodeStep DecodeStepHandler;
		public Encoder.DecodeStepWithRef DecodeStepWithRefHandler;
		public uint UIntValue11;
		public uint UIntValue12;
		public uint UIntValue13;
		public uint UIntValue14;
		public uint UIntValue15;
		public uint UIntValue16;
		public uint UIntValue17;
		public uint UIntValue18;
		public uint UIntValue19;
		public uint UIntValue20;
		public double DoubleValue16;
		public int IntValue131;
		public int IntValue132;
		public byte[] ByteBuffer09;
		public int IntValue133;
		/// <summary>
		/// Fifteen tables share this shape: RateLimits.ႨႤ rows of 16 shorts each.
		/// </summary>
		public short[][] ShortTable01 = JaggedArrayHelpers.CreateShortJagged(RateLimits.ႨႤ, 16);
		public short[][] ShortTable02 = JaggedArrayHelpers.CreateShortJagged(RateLimits.ႨႤ, 16);
		public short[][] ShortTable03 = JaggedArrayHelpers.CreateShortJagged(RateLimits.ႨႤ, 16);
		public short[][] ShortTable04 = JaggedArrayHelpers.CreateShortJagged(RateLimits.ႨႤ, 16);
		public short[][] ShortTable05 = JaggedArrayHelpers.CreateShortJagged(RateLimits.ႨႤ, 16);
		public short[][] ShortTable06 = JaggedArrayHelpers.CreateShortJagged(RateLimits.ႨႤ, 16);
		public short[][] ShortTable07 = JaggedArrayHelpers.CreateShortJagged(RateLimits.ႨႤ, 16);
		public short[][] ShortTable08 = JaggedArrayHelpers.CreateShortJagged(RateLimits.ႨႤ, 16);
		public short[][] ShortTable09 = JaggedArrayHelpers.CreateShortJagged(RateLimits.ႨႤ, 16);
		public short[][] ShortTable10 = JaggedArrayHelpers.CreateShortJagged(RateLimits.ႨႤ, 16);
		public short[][] ShortTable11 = JaggedArrayHelpers.CreateShortJagged(RateLimits.ႨႤ, 16);
		public short[][] ShortTable12 = JaggedArrayHelpers.CreateShortJagged(RateLimits.ႨႤ, 16);
		public short[][] ShortTable13 = JaggedArrayHelpers.CreateShortJagged(RateLimits.ႨႤ, 16);
		public short[][] ShortTable14 = JaggedArrayHelpers.CreateShortJagged(RateLimits.ႨႤ, 16);
		public short[][] ShortTable15 = JaggedArrayHelpers.CreateShortJagged(RateLimits.ႨႤ, 16);
		public DecoderContext Context = new DecoderContext();
		public uint[] UIntArray02 = new uint[(int)NumericBounds.ShortBound11];
		public uint[] UIntArray03 = new uint[(int)NumericBounds.ShortBound11];
		public uint[] UIntArray04 = new uint[2];
		public uint[] UIntArray05 = new uint[2];
		public int[] IntArray01 = new int[(int)NumericBounds.ShortBound11];
		public int[] IntArray02 = new int[(int)NumericBounds.ShortBound11];
		public int[] IntArray03 = new int[(int)NumericBounds.ShortBound11];
		public ChunkHeader ThirdChunkHeader = new ChunkHeader();
		public int[] IntArray04 = new int[10];
		public DecoderState State = new DecoderState();
		public int[] IntArray05 = new int[2];
		public int[] IntArray06 = new int[(int)NumericBounds.ShortBound08];
		public int[] IntArray07 = new int[(int)NumericBounds.ShortBound08];
		public int[] IntArray08 = new int[(int)NumericBounds.ShortBound18];
		public int[] IntArray09 = new int[(int)NumericBounds.ShortBound19];
		/// <summary>
		/// Two rows of 2047 entries each.
		/// </summary>
		public uint[][] UIntTable2D = JaggedArrayHelpers.CreateUIntJagged(2, 2047);
		/// <summary>
		/// The 4D uint table and the 4D byte table share their first three sizes, but the byte
		/// table's last size is one smaller. The 5D table adds a pair of uints to each byte-table
		/// cell.
		/// </summary>
		public uint[][][][] UIntTable4D = JaggedArrayHelpers.CreateUIntJagged4D((int)RateLimits.ႰႠ, (int)RateLimits.ႰႼ, (int)RateLimits.ႨႰ, (int)RateLimits.ႠႼ);
		public byte[][][][] ByteTable4D = JaggedArrayHelpers.CreateByteJagged4D(RateLimits.ႰႠ, RateLimits.ႰႼ, RateLimits.ႨႰ, RateLimits.ႠႼ - 1);
		public uint[][][][][] UIntTable5D = JaggedArrayHelpers.CreateUIntJagged5D(RateLimits.ႰႠ, RateLimits.ႰႼ, RateLimits.ႨႰ, RateLimits.ႠႼ - 1, 2);
		public BufferHolder Buffers = new BufferHolder();
		public BlockTable Blocks = new BlockTable();
		public int[] IntArray10 = new int[3];
		public int[] IntArray11 = new int[3];
		public int[] IntArray12 = new int[4];
		public int[] IntArray13 = new int[4];
		public int[] IntArray14 = new int[512];
		public SampleIndexTable SampleIndex = new SampleIndexTable();
		public int[] IntArray15 = new int[1024];
		/// <summary>
		/// The rows here and IntArray16 share the RateLimits.ႷႼ length.
		/// </summary>
		public byte[][] ByteTable2D = JaggedArrayHelpers.CreateByteJagged(2, RateLimits.ႷႼ);
		public int[] IntArray16 = new int[(int)RateLimits.ႷႼ];
		/// <summary>
		/// The constructor fills these slots with a literal bound of 5, which must match this
		/// length.
		/// </summary>
		public Channel[] Channels = new Channel[5];
		public int[] IntArray17 = new int[128];
		public TrackState Track = new TrackState();
		public TimingInfo CurrentTiming = new TimingInfo();
		/// <summary>
		/// This array is separate from Hub1 to Hub4 and uses the same bound as Timings. Its slots
		/// are filled in the constructor.
		/// </summary>
		public EventHub[] Hubs = new EventHub[(int)NumericBounds.ShortBound09];
		public int[] IntArray18 = new int[512];
		public Encoder()
		{
			// A new array holds only nulls, so each slot needs its own object. Without these
			// loops, any member access on an element throws NullReferenceException.
			for (int i = 0; i < NumericBounds.ShortBound09; i++)
			{
				Timings[i] = new TimingInfo();
			}
			for (int j = 0; j < NumericBounds.ShortBound09; j++)
			{
				Hubs[j] = new EventHub();
			}
			// The bound 5 repeats the length of Channels, so change both together.
			for (int k = 0; k < 5; k++)
			{
				Channels[k] = new Channel();
			}
		}
	}
}
