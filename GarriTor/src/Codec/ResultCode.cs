namespace Codec
{
	/// <summary>
	/// Ok is 0, so a default-initialized result reads as Ok.
	/// </summary>
	internal enum ResultCode
	{
		Ok,
		Pending,
		Partial,
		Truncated,
		NotFound,
		Invalid,
		Unsupported,
		Denied,
		Failed,
		Timeout
	}
}
