namespace Codec
{
	/// <summary>
	/// Explicit values leave gaps: Pcm 5 through Ac3 9, Opus 11, then Flac 13 through Theora 23.
	/// </summary>
	internal enum CodecId
	{
		Pcm = 5,
		Adpcm,
		Mp3,
		Aac,
		Ac3,
		Opus = 11,
		Flac = 13,
		Vorbis,
		Speex,
		Amr,
		H264,
		Hevc,
		Mpeg4Video,
		Vp8,
		Vp9,
		Av1,
		Theora
	}
}
