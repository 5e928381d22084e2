namespace Codec
{
	/// <summary>
	/// Hidden is 0, so the default is Hidden.
	/// </summary>
	internal enum Visibility
	{
		Hidden,
		Visible
	}
}
