namespace Codec
{
	/// <summary>
	/// The only member is None, with value 0, which is also the default.
	/// </summary>
	internal enum ErrorCode
	{
		None
	}
}
