namespace Codec
{
	/// <summary>
	/// Three BitReader inputs and one BitWriter, plus three ints.
	/// </summary>
	internal delegate void CopyHandler(BitReader p0, BitReader p1, BitReader p2, int p3, int p4, BitWriter p5, int p6);
}
