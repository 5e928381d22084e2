/*
 * Holds the parameters of one H.264 sequence as a plain data object: size, crop offsets and
 * profile in public fields, and level, reference-frame count, macroblock sizes, picture order
 * count, cropping flag, sequence id and a nested timing record behind properties. The properties
 * have public getters but internal setters, so only code in this assembly can fill them, while any
 * caller can write the public fields. Nothing here checks or derives one value from another, so
 * pixel and macroblock sizes agree only if the code that fills the object keeps them in step.
 * ToString reads the fields back as a short summary.
 */
namespace GarriTor.Decoder
{
	using GarriTor.Encoder;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Runtime.CompilerServices;
	using System.Text;

	public class H264Metrics
	{
		/// <summary>
		/// Backing fields for the properties further down; the attributes hide them from the editor
		/// and the debugger, so inspect the values through the properties.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int level;
		[DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
		private bool gapsInFrameAllowed;
		[EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long numberOfReferenceFrames;
		[EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long macroblockWidth;
		[EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long macroblockHeight;
		[EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long pictureOrderCount;
		[EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool cropping;
		[EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long sequenceId;
		[DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
		private H264Metrics.H264TimingInformation timingInformation;
        /// <summary>
        /// Unlike the properties, these fields can be written from outside the assembly and hold
        /// zero until something assigns them; ToString reads them directly.
        /// </summary>
        public int CropBottom;
        public int CropLeft;
        public int CropRight;
        public int CropTop;
        public int PixelHeight;
        public int PixelWidth;
        /// <summary>
        /// The summary prints this value through its own ToString.
        /// </summary>
        public H264Profile Profile;

        [MethodImpl(MethodImplOptions.NoInlining)]
		public H264Metrics()
		{
			// A new object gets an empty timing record, so callers can read
			// TimingInformation.TimingInformationPresent without a null check.
			this.TimingInformation = new H264Metrics.H264TimingInformation();
		}

		/// <summary>
		/// Its constructor is internal, so outside code reaches an instance only through
		/// TimingInformation.
		/// </summary>
		public class H264TimingInformation
		{
			private bool timingInformationPresent;
			private long numUnitsInTick;
			private long timescale;
			private bool fixedFramerate;

            [MethodImpl(MethodImplOptions.NoInlining)]
			internal H264TimingInformation()
			{
				// In an unfilled record, NumUnitsInTick and Timescale stay 0 and FixedFramerate
				// stays false. A zero cannot be told apart from missing data, so this flag is the
				// only sign that the other values were filled.
				this.TimingInformationPresent = false;
			}

			public bool TimingInformationPresent
			{
                [MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.timingInformationPresent;
				}
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal set
				{
					this.timingInformationPresent = value;
				}
			}
			public long NumUnitsInTick
			{
                [MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.numUnitsInTick;
				}
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal set
				{
					this.numUnitsInTick = value;
				}
			}
			public long Timescale
			{
                [MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.timescale;
				}
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal set
				{
					this.timescale = value;
				}
			}
			public bool FixedFramerate
			{
                [MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.fixedFramerate;
				}
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal set
				{
					this.fixedFramerate = value;
				}
			}
		}
		/// <summary>
		/// Stored as given, with no range check, and shown as-is in ToString.
		/// </summary>
		public int Level
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.level;
			}
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set
			{
				this.level = value;
			}
		}
		public bool GapsInFrameAllowed
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.gapsInFrameAllowed;
			}
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set
			{
				this.gapsInFrameAllowed = value;
			}
		}
		public long NumberOfReferenceFrames
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.numberOfReferenceFrames;
			}
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set
			{
				this.numberOfReferenceFrames = value;
			}
		}
		public long MacroblockWidth
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.macroblockWidth;
			}
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set
			{
				this.macroblockWidth = value;
			}
		}
		public long MacroblockHeight
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.macroblockHeight;
			}
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set
			{
				this.macroblockHeight = value;
			}
		}
		public long PictureOrderCount
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.pictureOrderCount;
			}
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set
			{
				this.pictureOrderCount = value;
			}
		}
		public bool Cropping
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.cropping;
			}
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set
			{
				this.cropping = value;
			}
		}
		public long SequenceId
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.sequenceId;
			}
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set
			{
				this.sequenceId = value;
			}
		}
		public H264Metrics.H264TimingInformation TimingInformation
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.timingInformation;
			}
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set
			{
				this.timingInformation = value;
			}
		}

        /// <summary>
        /// The summary has three lines. For example, a 1920 by 1080 size with all crops 0 and Level
        /// 40 gives "1920 x 1080", then "Crop L:R:T:B: 0, 0, 0, 0", then the profile followed by ",
        /// Level 40".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			// The lines are joined with "\n" rather than Environment.NewLine, so the text is the
			// same on every platform.
			StringBuilder stringBuilder = new StringBuilder("");
			stringBuilder.AppendFormat("{0} x {1}", this.PixelWidth, this.PixelHeight);
			stringBuilder.AppendFormat("\nCrop L:R:T:B: {0}, {1}, {2}, {3}", new object[]
			{
				this.CropLeft,
				this.CropTop,
				this.CropRight,
				this.CropBottom
			});
			stringBuilder.AppendFormat("\n{0}, Level {1}", this.Profile, this.Level);
			return stringBuilder.ToString();
		}
	}
}
