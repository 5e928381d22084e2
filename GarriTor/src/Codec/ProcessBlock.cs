namespace Codec
{
	/// <summary>
	/// Takes two short arrays, two byte arrays and two ints, and returns nothing.
	/// </summary>
	internal delegate void ProcessBlock(short[] p0, short[] p1, byte[] p2, byte[] p3, int p4, int p5);
}
