using System;

namespace Support
{
	/// <summary>
	/// Holds per-channel bounds along with small signed gain and offset adjustments.
	/// </summary>
	internal sealed class ChannelInfo
	{
		public int Left;

		public int Right;

		public sbyte Gain;

		public sbyte Offset;

		public short Flags;
	}
}
