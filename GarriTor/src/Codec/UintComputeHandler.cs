namespace Codec
{
	/// <summary>
	/// Returns a uint and may also write back through the ref uint and the ref int.
	/// </summary>
	internal delegate uint UintComputeHandler(BitReader p0, int p1, BitReader p2, int p3, ref uint p4, ref int p5);
}
