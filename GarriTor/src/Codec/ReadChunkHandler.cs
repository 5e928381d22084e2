namespace Codec
{
	/// <summary>
	/// The second argument is a 64-bit long, while the result is an unsigned 32-bit value.
	/// </summary>
	internal delegate uint ReadChunkHandler(EqualityHelper p0, long p1);
}
