namespace Codec
{
	/// <summary>
	/// Two short arrays, each followed by an int.
	/// </summary>
	internal delegate void ShortCopyHandler(short[] p0, int p1, short[] p2, int p3);
}
