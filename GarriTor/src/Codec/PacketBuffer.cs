namespace Codec
{
	/// <summary>
	/// Every field starts null or zero; the owner must allocate Payload and the side arrays before
	/// use.
	/// </summary>
	sealed class PacketBuffer
	{
		public byte[] Payload;
		public int Length;
		public byte[] Prefix;
		public byte[] Suffix;
		public uint[] Offsets;
		public PacketBuffer()
		{
		}
	}
}
