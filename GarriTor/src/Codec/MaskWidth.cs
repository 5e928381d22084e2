namespace Codec
{
	/// <summary>
	/// Mask10Bit is 2^10−1 and Mask11Bit is 2^11−1; One and Two follow Zero as 1 and 2.
	/// </summary>
	internal enum MaskWidth
	{
		Mask10Bit = 1023,
		Mask11Bit = 2047,
		Bits10 = 10,
		Bits8 = 8,
		Zero = 0,
		One,
		Two,
		Bits9 = 9,
		Bits19 = 19
	}
}
