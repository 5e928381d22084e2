namespace Codec
{
	/// <summary>
	/// Negative is 0, so the default is Negative.
	/// </summary>
	internal enum Polarity
	{
		Negative,
		Positive
	}
}
