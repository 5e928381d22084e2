namespace Codec
{
	/// <summary>
	/// Constant 0 through Lossless 4, and inserting a member renumbers every later one.
	/// </summary>
	internal enum RateControl
	{
		Constant,
		Variable,
		Average,
		Capped,
		Lossless
	}
}
