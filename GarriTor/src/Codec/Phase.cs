namespace Codec
{
	/// <summary>
	/// Start is 0 and Finish is 1, so Start is the default.
	/// </summary>
	internal enum Phase
	{
		Start,
		Finish
	}
}
