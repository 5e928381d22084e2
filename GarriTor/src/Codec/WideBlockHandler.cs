namespace Codec
{
	/// <summary>
	/// Three byte arrays come before the int, against two in BufferBlockHandler.
	/// </summary>
	internal delegate void WideBlockHandler(short[] p0, short[] p1, byte[] p2, byte[] p3, byte[] p4, int p5, byte[] p6);
}
