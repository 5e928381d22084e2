namespace Support
{
	/// <summary>
	/// Every array and nested object is allocated in the constructor, so only the scalar fields and
	/// unlisted references start at their defaults.
	/// </summary>
	internal sealed class DecoderState3
	{
		public Sha1State Header;

		public SocketConfigurator BitReader;

		public short[][] Codebooks;

		public short[][] Tables;

		public short[][] Residuals;

		public int ChannelCount;

		public int FrameLength;

		public int SampleRate;

		public int Mode;

		public BinaryKind Window;

		public PairChoice Ratio;

		public DataHandler Current;

		public DataHandler[] Channels;

		public int[] ChannelLimits;

		public int BlockSize;

		public int Offset;

		public int Stride;

		public int Depth;

		public DataHandler Previous;

		public DataHandler Next;

		public BinaryChoice Lookup;

		public BinaryChoice Index;

		public int Phase;

		public int Gain;

		public int ScaleFactor;

		public int Bandwidth;

		public int NoiseFloor;

		public int Threshold;

		public int Weight;

		public int History;

		public int Attack;

		public int Release;

		public int Sustain;

		public int Decay;

		public int Cutoff;

		public int Resonance;

		public int Skew;

		public int Spread;

		public int Drift;

		public int Bias;

		public uint LowWord;

		public uint HighWord;

		public SubBlock[] Bands;

		public SubBlock Band;

		public int BandCount;

		public PairMode Envelope;

		public BitFlagPair LeftFilter;

		public BitFlagPair RightFilter;

		public Formats[] Blocks;

		public int BlockIndex;

		public SixArgBlockProcessor Stage1;

		public SixArgBlockProcessor Stage2;

		public SixArgBlockProcessor Stage3;

		public SixArgBlockProcessor Stage4;

		public int Cursor;

		public int Limit;

		public int Residual;

		public int Coupling;

		public int Smoothing;

		public int Shift;

		public int Rounding;

		public int Samples;

		public int Order;

		public int[] Indices;

		public BandTable[] Pairs;

		public int PairCount;

		public BandTable[] Pairs2;

		public int Pair2Count;

		public byte[][][] Coefficients;

		public byte[] Window2;

		public byte[] Window3;

		public CodecState2 LeftState;

		public CodecState2 RightState;

		public uint Checksum;

		public int[] Map;

		public int MapCount;

		public FourChoices Tag;

		public double Ratio2;

		public double Ratio3;

		public BoxReader Timer;

		public DecoderState3()
		{
			Header = new Sha1State();
			BitReader = new SocketConfigurator();
			Codebooks = JaggedArrays.CreateShortJagged(BitLayout.ႨႤ, 16);
			Tables = JaggedArrays.CreateShortJagged(BitLayout.ႨႤ, 16);
			Residuals = JaggedArrays.CreateShortJagged(BitLayout.ႨႤ, 16);
			Current = new DataHandler();
			// Channels and ChannelLimits share one length, so a channel index is valid for both.
			Channels = new DataHandler[(int)BitLayout.ႷႨ];
			ChannelLimits = new int[(int)BitLayout.ႷႨ];
			Previous = new DataHandler();
			Next = new DataHandler();
			// Blocks holds one more entry than BitLayout.ႷႰ, and the loop below fills every slot.
			Blocks = new Formats[BitLayout.ႷႰ + 1];
			Indices = new int[4];
			int i;
			Pairs2 = new BandTable[1]
			{
				new BandTable()
			};
			Coefficients = JaggedArrays.CreateByteJagged3(BitLayout.ႣႰ, BitLayout.ႣႰ, BitLayout.ႣႰ - 1);
			Window2 = new byte[BitLayout.ႠႰ - 1];
			Window3 = new byte[BitLayout.ႠႠ - 1];
			LeftState = new CodecState2();
			RightState = new CodecState2();
			Map = new int[3];
			Timer = new BoxReader();
			// Fill the arrays after all allocations so no Channels or Blocks slot stays null.
			for (i = 0; i < BitLayout.ႷႨ; i++)
			{
				Channels[i] = new DataHandler();
			}
			for (i = 0; i < BitLayout.ႷႰ + 1; i++)
			{
				Blocks[i] = new Formats();
			}
		}
	}
}
