namespace Codec
{
	/// <summary>
	/// Has LargeBlockHandler's parameters without the second BitReader.
	/// </summary>
	internal delegate void SizedBlockHandler(short[] p0, int p1, short[] p2, int p3, byte[] p4, int p5, BitReader p6, int p7, sbyte[] p8, int p9);
}
