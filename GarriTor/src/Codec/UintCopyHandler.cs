namespace Codec
{
	/// <summary>
	/// Ends with a uint array after two BitReader and int pairs.
	/// </summary>
	internal delegate void UintCopyHandler(BitReader p0, int p1, BitReader p2, int p3, uint[] p4);
}
