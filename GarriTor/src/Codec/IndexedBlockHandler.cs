namespace Codec
{
	/// <summary>
	/// Like SizedBlockHandler, but with an int where the sbyte array sits.
	/// </summary>
	internal delegate void IndexedBlockHandler(short[] p0, int p1, short[] p2, int p3, byte[] p4, int p5, BitReader p6, int p7, int p8, int p9);
}
