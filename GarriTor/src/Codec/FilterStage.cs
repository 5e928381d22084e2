namespace Codec
{
	/// <summary>
	/// Same parameters as ProcessBlock, plus one trailing int.
	/// </summary>
	internal delegate void FilterStage(short[] p0, short[] p1, byte[] p2, byte[] p3, int p4, int p5, int p6);
}
