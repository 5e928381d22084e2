namespace Codec
{
	/// <summary>
	/// The final uint is passed by ref, so the handler can update it alongside its return value.
	/// </summary>
	internal delegate uint UintMapHandler(BitReader p0, int p1, int p2, int p3, BitReader p4, int p5, ref uint p6);
}
