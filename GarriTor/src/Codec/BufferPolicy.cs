namespace Codec
{
	/// <summary>
	/// Adaptive is 4, not 3, so the value 3 names no member.
	/// </summary>
	internal enum BufferPolicy
	{
		Unbuffered,
		LineBuffered,
		FullBuffered,
		Adaptive = 4
	}
}
