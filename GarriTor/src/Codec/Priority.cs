namespace Codec
{
	/// <summary>
	/// Ordered from Lowest 0 to High 3, so numeric comparison follows the declared order.
	/// </summary>
	internal enum Priority
	{
		Lowest,
		Low,
		Normal,
		High
	}
}
