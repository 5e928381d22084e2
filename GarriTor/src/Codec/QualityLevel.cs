namespace Codec
{
	/// <summary>
	/// Lowest 0 up to Lossless 5, so numeric order matches declaration order.
	/// </summary>
	internal enum QualityLevel
	{
		Lowest,
		Low,
		Medium,
		High,
		Highest,
		Lossless
	}
}
