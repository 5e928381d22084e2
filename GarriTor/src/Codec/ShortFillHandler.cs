namespace Codec
{
	/// <summary>
	/// Has ShortCopyHandler's parameters plus one trailing int.
	/// </summary>
	internal delegate void ShortFillHandler(short[] p0, int p1, short[] p2, int p3, int p4);
}
