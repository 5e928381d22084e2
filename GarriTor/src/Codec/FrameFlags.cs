namespace Codec
{
	/// <summary>
	/// Implicit members follow the previous value: Discardable 2, Interlaced 3, Padded 17,
	/// Encrypted 18.
	/// </summary>
	internal enum FrameFlags
	{
		Keyframe = 1,
		Discardable,
		Interlaced,
		Corrupt = 16,
		Padded,
		Encrypted,
		Compressed = 32
	}
}
