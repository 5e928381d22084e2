namespace Codec
{
	/// <summary>
	/// Stopped is 0, so a field that was never set reads as Stopped.
	/// </summary>
	internal enum PlaybackState
	{
		Stopped,
		Playing,
		Paused
	}
}
