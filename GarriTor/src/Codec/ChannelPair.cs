namespace Codec
{
	/// <summary>
	/// Both directions start null; nothing is allocated here.
	/// </summary>
	sealed class ChannelPair
	{
		public ႤႤႤ Inbound;
		public ႤႤႤ Outbound;
		public ChannelPair() {}
	}
}
