namespace Codec
{
	/// <summary>
	/// Each byte array is followed by two ints.
	/// </summary>
	internal delegate void ByteTransferHandler(byte[] p0, int p1, int p2, byte[] p3, int p4, int p5);
}
