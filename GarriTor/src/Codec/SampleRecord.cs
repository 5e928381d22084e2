using System;

namespace Codec {
	/// <summary>
	/// Header and Trailer are allocated up front; Size, Offset and Duration start at zero.
	/// </summary>
	internal sealed class SampleRecord {
		public Int32 Size;
		public UInt32 Offset;
		public UInt32 Duration;
		public ChunkBuffer Header = new ChunkBuffer();
		public PowerCalculator Trailer = new PowerCalculator();
	}
}
