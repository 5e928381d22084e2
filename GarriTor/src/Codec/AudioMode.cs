namespace Codec
{
	/// <summary>
	/// Silent 0, Mono 1, Stereo 2, so the default is Silent.
	/// </summary>
	internal enum AudioMode
	{
		Silent,
		Mono,
		Stereo
	}
}
