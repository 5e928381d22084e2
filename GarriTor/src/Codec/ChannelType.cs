namespace Codec
{
	/// <summary>
	/// Unspecified is 0, so an unset value reads as Unspecified.
	/// </summary>
	internal enum ChannelType
	{
		Unspecified,
		Front,
		Rear,
		Side
	}
}
