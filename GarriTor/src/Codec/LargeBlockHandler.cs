namespace Codec
{
	/// <summary>
	/// Eleven parameters, including two BitReader instances and an sbyte array.
	/// </summary>
	internal delegate void LargeBlockHandler(short[] p0, int p1, short[] p2, int p3, byte[] p4, int p5, BitReader p6, BitReader p7, int p8, sbyte[] p9, int p10);
}
