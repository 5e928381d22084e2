namespace Codec
{
	/// <summary>
	/// Five leading scalars are passed by ref, so the handler writes straight into caller
	/// variables.
	/// </summary>
	internal delegate void RefBlockHandler(ref short p0, ref short p1, ref byte p2, ref byte p3, ref byte p4, int p5, byte[] p6);
}
