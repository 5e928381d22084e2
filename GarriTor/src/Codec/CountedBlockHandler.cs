namespace Codec
{
	/// <summary>
	/// Has IndexedBlockHandler's parameters without the final int.
	/// </summary>
	internal delegate void CountedBlockHandler(short[] p0, int p1, short[] p2, int p3, byte[] p4, int p5, BitReader p6, int p7, int p8);
}
