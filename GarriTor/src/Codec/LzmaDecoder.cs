namespace Codec
{
	/// <summary>
	/// Mutable state for one decoding run. Fields with initializers are allocated here so decode
	/// steps only fill them; fields without one start null or zero.
	/// </summary>
	sealed class LzmaDecoder
	{
		/// <summary>
		/// Signature of the per-block decode step stored in BlockDecoder. It writes through the
		/// left and right row arrays for count entries from start.
		/// </summary>
		public delegate int BlockDecodeHandler(FrameContext frame, BlockInfo info, ChannelBuffer channel, BlockState state, int start, int count, SocketSender sender, int[][] leftRows, int[] left, int[][] rightRows, int[] right);
		/// <summary>
		/// Two-state variant of the block step, stored in PairDecoder. It reports how much it used
		/// through the ref consumed argument.
		/// </summary>
		public delegate int PairDecodeHandler(FrameContext frame, BlockInfo info, ChannelBuffer channel, BlockState first, BlockState second, int start, int count, ref int consumed, SocketSender sender, int[][] leftRows, int[] left, int[][] rightRows, int[] right);
		public long ReferenceCounter;
		public long ReferenceLimit;
		public uint Code1;
		public int Value1;
		public int Value2;
		public int Value3;
		public int Value4;
		public int Value5;
		public int Value6;
		public int Value7;
		public int Value8;
		public int Value9;
		public int Value10;
		/// <summary>
		/// InputBuffer and Segments are not allocated here; the caller must supply them before
		/// decoding.
		/// </summary>
		public byte[] InputBuffer;
		public Segment[] Segments;
		public int PendingBytes;
		public uint Code2;
		public uint Code3;
		public uint Code4;
		public uint Code5;
		public uint Code6;
		public int Value11;
		public int Value12;
		public int Value13;
		public int Value14;
		public int Value15;
		public int Value16;
		public long Mark1;
		public long Mark2;
		public long Mark3;
		public long Mark4;
		public long Mark5;
		public int Value17;
		public int Value18;
		public int Value19;
		public int Value20;
		public int Value21;
		public double Ratio1;
		public double Ratio2;
		public double Ratio3;
		public double Ratio4;
		public int Value22;
		public int Value23;
		public int Value24;
		public int Value25;
		public int Value26;
		public int Value27;
		public long Mark6;
		public long Mark7;
		public int Value28;
		public int Value29;
		public int Value30;
		public int Value31;
		public int Value32;
		public int Value33;
		public int Value34;
		public int Value35;
		public int Value36;
		public int Value37;
		public long Mark8;
		public long Mark9;
		public int Value38;
		public int Value39;
		public int Value40;
		public int Value41;
		public int Value42;
		public int Value43;
		public double Ratio5;
		public long Mark10;
		public long Mark11;
		public int Value44;
		public int Value45;
		public int Value46;
		public int Value47;
		public int Value48;
		public int Value49;
		public int Value50;
		public long Mark12;
		public int Value51;
		public int Value52;
		public int Value53;
		public int Value54;
		public int Value55;
		public int Value56;
		public int Value57;
		public long Mark13;
		public int Value58;
		public int Value59;
		public int Value60;
		public int Value61;
		public int Value62;
		public int Value63;
		public int Value64;
		public int Value65;
		public int Value66;
		public int Value67;
		public byte[] Buffer1;
		public int Value68;
		public int Value69;
		public int Value70;
		public int Value71;
		public int Value72;
		public double Ratio6;
		public double Ratio7;
		public double Ratio8;
		public double Ratio9;
		public double Ratio10;
		public double Ratio11;
		public double Ratio12;
		public int Value73;
		public long Mark14;
		public FilterCoefficients[] Filters;
		public FilterCoefficients Filter;
		public int Value74;
		public int Value75;
		public int Value76;
		public byte[] Buffer2;
		public byte[] Buffer3;
		public byte[] Buffer4;
		public int Value77;
		public int Value78;
		public int Value79;
		public int Value80;
		public int Value81;
		public uint Code7;
		public int Value82;
		public int Value83;
		public int Value84;
		public int Value85;
		public int Value86;
		public int Value87;
		public int Value88;
		public int Value89;
		public int Value90;
		public int Value91;
		public int Value92;
		public int Value93;
		public int Value94;
		public int Value95;
		public int Value96;
		public int Value97;
		public int Value98;
		public int Value99;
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
		public uint Code8;
		public uint Code9;
		public int Value111;
		public double Ratio13;
		public double Ratio14;
		public double Ratio15;
		public int Value112;
		public int Value113;
		public int Value114;
		public int Value115;
		public int Value116;
		public int Value117;
		public int Value118;
		public int Value119;
		public int Value120;
		public int Value121;
		public byte[] Buffer5;
		public byte[] Buffer6;
		public uint Code10;
		public int Value122;
		public int Value123;
		public int Value124;
		public int Value125;
		public byte[] Buffer7;
		public int Value126;
		public int Value127;
		public int Value128;
		public int Value129;
		/// <summary>
		/// Group, ContentReader, Pairs and Reader start null and must be assigned by whoever drives
		/// the decode.
		/// </summary>
		public GroupState Group;
		public ContentTypeReader ContentReader;
		public PairBuffer[] Pairs;
		public global::BitReader Reader;
		/// <summary>
		/// Both handlers start null; invoking one before it is assigned throws
		/// NullReferenceException.
		/// </summary>
		public LzmaDecoder.BlockDecodeHandler BlockDecoder;
		public LzmaDecoder.PairDecodeHandler PairDecoder;
		public uint Code11;
		public uint Code12;
		public uint Code13;
		public uint Code14;
		public uint Code15;
		public uint Code16;
		public uint Code17;
		public uint Code18;
		public uint Code19;
		public uint Code20;
		public double Ratio16;
		public int Value130;
		public int Value131;
		public byte[] Buffer8;
		public int Value132;
		/// <summary>
		/// All fifteen tables share the same CodecLimits.ႤႥ by 16 shape, so any index valid for one
		/// is valid for the others.
		/// </summary>
		public short[][] Table1 = JaggedArrayHelper.CreateShortJagged2(CodecLimits.ႤႥ, 16);
		public short[][] Table2 = JaggedArrayHelper.CreateShortJagged2(CodecLimits.ႤႥ, 16);
		public short[][] Table3 = JaggedArrayHelper.CreateShortJagged2(CodecLimits.ႤႥ, 16);
		public short[][] Table4 = JaggedArrayHelper.CreateShortJagged2(CodecLimits.ႤႥ, 16);
		public short[][] Table5 = JaggedArrayHelper.CreateShortJagged2(CodecLimits.ႤႥ, 16);
		public short[][] Table6 = JaggedArrayHelper.CreateShortJagged2(CodecLimits.ႤႥ, 16);
		public short[][] Table7 = JaggedArrayHelper.CreateShortJagged2(CodecLimits.ႤႥ, 16);
		public short[][] Table8 = JaggedArrayHelper.CreateShortJagged2(CodecLimits.ႤႥ, 16);
		public short[][] Table9 = JaggedArrayHelper.CreateShortJagged2(CodecLimits.ႤႥ, 16);
		public short[][] Table10 = JaggedArrayHelper.CreateShortJagged2(CodecLimits.ႤႥ, 16);
		public short[][] Table11 = JaggedArrayHelper.CreateShortJagged2(CodecLimits.ႤႥ, 16);
		public short[][] Table12 = JaggedArrayHelper.CreateShortJagged2(CodecLimits.ႤႥ, 16);
		public short[][] Table13 = JaggedArrayHelper.CreateShortJagged2(CodecLimits.ႤႥ, 16);
		public short[][] Table14 = JaggedArrayHelper.CreateShortJagged2(CodecLimits.ႤႥ, 16);
		public short[][] Table15 = JaggedArrayHelper.CreateShortJagged2(CodecLimits.ႤႥ, 16);
		public FrameContext Context = new FrameContext();
		public BlockHeader Header = new BlockHeader();
		public CounterState CounterA = new CounterState();
		public CounterState CounterB = new CounterState();
		public ConfigSnapshot Config = new ConfigSnapshot();
		public SliceState SliceA = new SliceState();
		public SliceState SliceB = new SliceState();
		public SliceState SliceC = new SliceState();
		/// <summary>
		/// Its length must stay equal to the loop bound in the constructor, or slots stay null or
		/// the loop overruns.
		/// </summary>
		public TimingInfo[] Timings = new TimingInfo[IntegerBounds.Sentinel];
		public SliceState SliceD = new SliceState();
		public uint[] Codes1 = new uint[IntegerBounds.HeaderBits];
		public uint[] Codes2 = new uint[IntegerBounds.HeaderBits];
		public uint[] Codes3 = new uint[IntegerBounds.HeaderBits];
		public uint[] Codes4 = new uint[2];
		public uint[] Codes5 = new uint[2];
		public int[] Values1 = new int[IntegerBounds.HeaderBits];
		public int[] Values2 = new int[IntegerBounds.HeaderBits];
		public int[] Values3 = new int[IntegerBounds.HeaderBits];
		public Segment CurrentSegment = new Segment();
		public CounterState CounterC = new CounterState();
		public int[] Values4 = new int[10];
		public BitstreamState Bitstream = new BitstreamState();
		public int[] Values5 = new int[2];
		public int[] Values6 = new int[IntegerBounds.RunLength];
		public int[] Values7 = new int[IntegerBounds.RunLength];
		public int[] Values8 = new int[IntegerBounds.Window];
		public int[] Values9 = new int[IntegerBounds.ShortBias];
		/// <summary>
		/// Two rows of 2047 codes each.
		/// </summary>
		public uint[][] CodeTable = JaggedArrayHelper.CreateUIntJagged2(2, 2047);
		public uint[][][][] CodeTable4 = JaggedArrayHelper.CreateUIntJagged4(CodecLimits.ႠႣ, CodecLimits.ႠႼ, CodecLimits.ႤႠ, CodecLimits.ႣႼ);
		/// <summary>
		/// Its last dimension is one shorter than CodeTable4's: with n there, this holds n - 1, so
		/// the top index valid in CodeTable4 is out of range here.
		/// </summary>
		public byte[][][][] ByteTable4 = JaggedArrayHelper.CreateByteJagged4(CodecLimits.ႠႣ, CodecLimits.ႠႼ, CodecLimits.ႤႠ, CodecLimits.ႣႼ - 1);
		/// <summary>
		/// Same first four dimensions as ByteTable4, with a pair of codes for each entry.
		/// </summary>
		public uint[][][][][] CodeTable5 = JaggedArrayHelper.CreateUIntJagged5(CodecLimits.ႠႣ, CodecLimits.ႠႼ, CodecLimits.ႤႠ, CodecLimits.ႣႼ - 1, 2);
		public PacketBuffer Packet = new PacketBuffer();
		public ChainNode Chain = new ChainNode();
		public int[] Values10 = new int[3];
		public int[] Values11 = new int[3];
		public int[] Values12 = new int[4];
		public int[] Values13 = new int[4];
		public int[] Values14 = new int[512];
		public FrameState Frame = new FrameState();
		public int[] Values15 = new int[1024];
		public byte[][] ByteTable = JaggedArrayHelper.CreateByteJagged2(2, CodecLimits.ႷႼ);
		public int[] Values16 = new int[CodecLimits.ႷႼ];
		/// <summary>
		/// Its length of 5 must match the constructor loop, which creates one sender per slot.
		/// </summary>
		public SocketSender[] Senders = new SocketSender[5];
		public int[] Values17 = new int[128];
		public MediaContext Media = new MediaContext();
		public TimingInfo Timing = new TimingInfo();
		/// <summary>
		/// Shares IntegerBounds.Sentinel with Timings; both are filled by the constructor.
		/// </summary>
		public SliceState[] Slices = new SliceState[IntegerBounds.Sentinel];
		public int[] Values18 = new int[512];
		/// <summary>
		/// Arrays of reference types start with null slots, so these loops create every element.
		/// Arrays of numbers need no loop because they start at zero.
		/// </summary>
		public LzmaDecoder()
		{
			for (int i = 0; i < IntegerBounds.Sentinel; ++i) { Timings[i] = new TimingInfo(); }
			for (int i = 0; i < IntegerBounds.Sentinel; ++i) { Slices[i] = new SliceState(); }
			for (int i = 0; i < 5; ++i) { Senders[i] = new SocketSender(); }
		}
	}
}
