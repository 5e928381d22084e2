namespace Codec
{
	/// <summary>
	/// Values run 0 to 5 in declaration order, and Data is the default.
	/// </summary>
	internal enum PacketType
	{
		Data,
		Header,
		Trailer,
		Padding,
		Control,
		Metadata
	}
}
