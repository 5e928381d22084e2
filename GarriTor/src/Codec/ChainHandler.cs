namespace Codec
{
	/// <summary>
	/// Takes a CostModel first and a CoefficientTable second.
	/// </summary>
	internal delegate void ChainHandler(CostModel p0, CoefficientTable p1);
}
