namespace Codec
{
	/// <summary>
	/// Numbering starts at 1, so the default value 0 names no member.
	/// </summary>
	internal enum ChannelLayout
	{
		Mono = 1,
		Stereo,
		Quad,
		Surround51,
		Surround71,
		Binaural,
		Ambisonic,
		Custom
	}
}
