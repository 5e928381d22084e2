using System;

namespace Codec {
	/// <summary>
	/// Plain defaults; every field is public and mutable, so instances can diverge.
	/// </summary>
	internal sealed class EncoderConstants {
		public UInt32 blockSizeCode = 1;
		/// <summary>
		/// Reads as three channels by default; callers may overwrite it.
		/// </summary>
		public UInt32 channelCount = 3;
		public UInt32 frameRateDivisor = 1;
		public UInt32 headerLength = 19;
		internal sealed class SampleTables {
			internal Int32[] sampleOffsets;
		}
	}
}
