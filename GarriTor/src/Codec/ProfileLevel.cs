namespace Codec
{
	/// <summary>
	/// Baseline 0, Main 1, Extended 2, then gaps: High 4, Professional 10, Reference 12.
	/// </summary>
	internal enum ProfileLevel
	{
		Baseline,
		Main,
		Extended,
		High = 4,
		Professional = 10,
		Reference = 12
	}
}
