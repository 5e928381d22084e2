namespace Codec
{
	/// <summary>
	/// Four ints sit between the two byte arrays, and two more follow the second one.
	/// </summary>
	internal delegate void ByteCopyHandler(byte[] p0, int p1, int p2, int p3, int p4, byte[] p5, int p6, int p7);
}
