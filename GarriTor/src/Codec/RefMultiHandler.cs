namespace Codec
{
	/// <summary>
	/// Has RefStringHandler's parameters plus a trailing short passed by ref.
	/// </summary>
	internal delegate void RefMultiHandler(ref short p0, ref short p1, ref byte p2, ref byte p3, int p4, ref string p5, ref short p6);
}
