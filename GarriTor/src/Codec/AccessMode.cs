namespace Codec
{
	/// <summary>
	/// Distinct bits 1, 2 and 4, so modes can be combined with bitwise OR.
	/// </summary>
	internal enum AccessMode
	{
		Read = 1,
		Write,
		Execute = 4
	}
}
