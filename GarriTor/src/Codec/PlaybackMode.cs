namespace Codec
{
	/// <summary>
	/// Normal is 0, so an unset value reads as Normal.
	/// </summary>
	internal enum PlaybackMode
	{
		Normal,
		Fast,
		Slow
	}
}
