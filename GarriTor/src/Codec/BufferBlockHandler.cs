namespace Codec
{
	/// <summary>
	/// Has ProcessBlock's first five parameters, with a byte array in place of the last int.
	/// </summary>
	internal delegate void BufferBlockHandler(short[] p0, short[] p1, byte[] p2, byte[] p3, int p4, byte[] p5);
}
