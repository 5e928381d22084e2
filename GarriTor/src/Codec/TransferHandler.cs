namespace Codec
{
	/// <summary>
	/// A short array sits between the two BitReader arguments.
	/// </summary>
	internal delegate void TransferHandler(BitReader p0, short[] p1, int p2, BitReader p3, int p4);
}
