/*
 * Holds a mask, count and bit value next to two buffer objects.
 */
namespace Support
{
	internal sealed class BitState
	{
		public uint Mask;

		public int Count;

		public uint Bits;

		public ChannelPair Secondary = new ChannelPair();

		public ChunkBuffer Primary = new ChunkBuffer();
	}
}
