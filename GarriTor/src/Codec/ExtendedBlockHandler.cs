namespace Codec
{
	/// <summary>
	/// Has BufferBlockHandler's parameters with an extra trailing short array.
	/// </summary>
	internal delegate void ExtendedBlockHandler(short[] p0, short[] p1, byte[] p2, byte[] p3, int p4, byte[] p5, short[] p6);
}
