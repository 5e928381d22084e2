namespace Support
{
	/// <summary>
	/// Holds the encoder configuration. The parameterless constructor sets the default values.
	/// </summary>
	internal sealed class EncoderSettings
	{
		public uint Profile;

		public uint Mode;

		public uint ThreadCount;

		public uint Width;

		public uint Height;

		public uint Deadline;

		public ThreeChoices PassMode;

		public uint TimebaseNumerator;

		public uint TimebaseDenominator;

		public uint ErrorResilient;

		public uint FrameRate;

		public TimingHelper Timing = new TimingHelper();

		public uint KeyFrameInterval;

		public BinaryFlag EndUsage;

		public ChunkBuffer Metadata;

		public uint BitRate;

		public uint MinQuantizer;

		public uint MaxQuantizer;

		public uint UndershootPercent;

		public uint OvershootPercent;

		public uint BufferSize;

		public uint InitialBufferSize;

		public uint OptimalBufferSize;

		public uint DropFrameThreshold;

		public uint Sharpness;

		public uint MaxKeyFrameDistance;

		public ZeroAliasFlag ColorFormat;

		public uint NoiseSensitivity;

		public uint Limit;

		public EncoderSettings()
		{
			// The defaults give a 320x240 picture at 256 bitrate units, a key frame every 30
			// frames and a quantizer range of 4 to 63.
			this.Width = 320u;
			Height = 240u;
			BitRate = 256u;
			KeyFrameInterval = 30u;
			FrameRate = 60u;
			MinQuantizer = 4u;
			MaxQuantizer = 63u;
			UndershootPercent = 95u;
			OvershootPercent = 200u;
			// The initial buffer size of 4000 is below the optimal size of 5000, which is below
			// the full size of 6000, so the initial fill starts under the target.
			InitialBufferSize = 4000u;
			OptimalBufferSize = 5000u;
			BufferSize = 6000u;
			DropFrameThreshold = 50u;
			MaxKeyFrameDistance = 400u;
			Limit = 9999u;
			ColorFormat = ZeroAliasFlag.Value1;
			Metadata = new ChunkBuffer();
		}

		/// <summary>
		/// Copies only the size, rate, quantizer, buffer and limit settings. Profile, Mode,
		/// ThreadCount, Deadline, PassMode, the timebase, ErrorResilient, EndUsage, Sharpness and
		/// NoiseSensitivity keep their type defaults, and Timing is a new instance and is not
		/// copied.
		/// </summary>
		public EncoderSettings(EncoderSettings from)
		{
			this.Width = from.Width;
			Height = from.Height;
			BitRate = from.BitRate;
			KeyFrameInterval = from.KeyFrameInterval;
			FrameRate = from.FrameRate;
			MinQuantizer = from.MinQuantizer;
			MaxQuantizer = from.MaxQuantizer;
			UndershootPercent = from.UndershootPercent;
			OvershootPercent = from.OvershootPercent;
			InitialBufferSize = from.InitialBufferSize;
			OptimalBufferSize = from.OptimalBufferSize;
			BufferSize = from.BufferSize;
			DropFrameThreshold = from.DropFrameThreshold;
			MaxKeyFrameDistance = from.MaxKeyFrameDistance;
			Limit = from.Limit;
			ColorFormat = from.ColorFormat;
			// Each copy gets its own empty Metadata, so the source's contents are not shared with
			// it.
			Metadata = new ChunkBuffer();
		}
	}
}
