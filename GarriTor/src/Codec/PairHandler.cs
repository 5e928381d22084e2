namespace Codec
{
	/// <summary>
	/// Takes a BlockContext and a BlockSize, and returns nothing.
	/// </summary>
	internal delegate void PairHandler(BlockContext p0, BlockSize p1);
}
