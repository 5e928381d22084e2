namespace Support
{
	internal class ItemBase
	{
		public uint Key;

		public AcceptingItem Owner;

		public byte[] Payload;

		public long Timestamp;

		public ProtocolState Metadata = new ProtocolState();

		public BitState Properties = new BitState();

		public SocketReceiver Listeners = new SocketReceiver();

		/// <summary>
		/// The default constructor leaves Payload null while Metadata, Properties and Listeners are
		/// new.
		/// </summary>
		public ItemBase()
		{
		}

		/// <summary>
		/// Metadata is shared with the source, but Payload is a new array of the same length filled
		/// by copying.
		/// </summary>
		public ItemBase(AcceptingItem source)
		{
			Key = source.Key;
			Metadata = source.Metadata;
			Owner = source;
			Payload = new byte[source.Payload.Length];
			StringValueElement.Ⴄ(source.Payload, Payload, source.Payload.Length, 502, 505);
			Timestamp = source.Timestamp;
			// Properties is copied field by field, so the new item keeps its own BitState
			// instance.
			Properties.Primary = source.Properties.Primary;
			Properties.Mask = source.Properties.Mask;
			Properties.Bits = source.Properties.Bits;
			Properties.Secondary = source.Properties.Secondary;
			Properties.Count = source.Properties.Count;
		}
	}
}
