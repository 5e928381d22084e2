namespace Codec
{
	/// <summary>
	/// Has SizedBlockHandler's parameters plus a trailing short array and an int.
	/// </summary>
	internal delegate void MultiBlockHandler(short[] p0, int p1, short[] p2, int p3, byte[] p4, int p5, BitReader p6, int p7, sbyte[] p8, int p9, short[] p10, int p11);
}
