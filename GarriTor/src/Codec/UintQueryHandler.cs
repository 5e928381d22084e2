namespace Codec
{
	/// <summary>
	/// Same four leading parameters as UintCopyHandler, then an int, and returns a uint.
	/// </summary>
	internal delegate uint UintQueryHandler(BitReader p0, int p1, BitReader p2, int p3, int p4);
}
