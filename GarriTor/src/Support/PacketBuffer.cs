namespace Support
{
	/// <summary>
	/// Plain holder whose fields all start null.
	/// </summary>
	internal sealed class PacketBuffer
	{
		public ႠႤႷ Header2;

		public EventInfo Sender;

		public byte[] Data2;
	}
}
