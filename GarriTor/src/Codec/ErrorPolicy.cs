namespace Codec
{
	/// <summary>
	/// Ignore 0 through Abort 4 in declaration order, and Ignore is the default.
	/// </summary>
	internal enum ErrorPolicy
	{
		Ignore,
		Warn,
		Retry,
		Skip,
		Abort
	}
}
