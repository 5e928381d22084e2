namespace Codec
{
	/// <summary>
	/// Takes two CharTable arguments, a CostFunction and a jagged int array, and returns an int.
	/// </summary>
	internal delegate int NegotiateHandler(BlockState p0, BlockContext p1, BlockSize p2, CharTable p3, CharTable p4, int p5, CostFunction p6, int[][] p7, int[] p8);
}
