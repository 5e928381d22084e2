namespace Codec
{
	/// <summary>
	/// Sequential shares 0 with Progressive, so the two compare equal at run time.
	/// </summary>
	internal enum ScanOrder
	{
		Progressive,
		Interleaved,
		Sequential = 0
	}
}
