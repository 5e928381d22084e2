namespace Codec
{
	/// <summary>
	/// The string is passed by ref, so the handler may replace the caller's reference.
	/// </summary>
	internal delegate void RefStringHandler(ref short p0, ref short p1, ref byte p2, ref byte p3, int p4, ref string p5);
}
