namespace Support
{
	internal sealed class AcceptingItem : ItemBase
	{
		[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Auto)]
		internal struct RequestInfo
		{
			internal GarriTor.Rtsp.MessageTypes MessageType;

			internal GarriTor.Rtsp.RTSPRequest Request;
		}

		public EncoderSettings Source;

		public DecoderState Target;

		public byte[] Body;

		public uint Size;

		public uint Capacity;

		public int Version;

		public uint Id;

		public HashContext Routing = new HashContext();

		public SessionState Options = new SessionState();

		public DashUriSource Session = new DashUriSource();

		public UriHelper Cache = new UriHelper();

		public ChannelGroup Queue = new ChannelGroup(64);

		public AcceptingItem()
		{
		}

		/// <summary>
		/// Owner, Listeners, Properties and Metadata are taken by reference, so changes are seen by
		/// both items.
		/// </summary>
		public AcceptingItem(ItemBase source)
		{
			Owner = source.Owner;
			Listeners = source.Listeners;
			Properties = source.Properties;
			Metadata = source.Metadata;
		}

		/// <summary>
		/// Only the AcceptingItem fields are copied; the inherited fields keep the values from
		/// ItemBase's default constructor.
		/// </summary>
		public AcceptingItem(AcceptingItem source)
		{
			Target = source.Target;
			// Body gets a new array filled from the source's Body, and a null source Body throws.
			Body = new byte[source.Body.Length];
			StringValueElement.Ⴄ(source.Body, Body, source.Body.Length, 377, 374);
			Size = source.Size;
			Capacity = source.Capacity;
			Version = source.Version;
			Id = source.Id;
		}

		[System.Security.SecuritySafeCriticalAttribute]
		internal static System.Net.Sockets.Socket AcceptSocket<TSocket, TResult>(TSocket socket, ref byte[] buffer, ref int bytesTransferred, TResult asyncResult, short key1, int key2) where TSocket : System.Net.Sockets.Socket where TResult : System.IAsyncResult
		{
			// Completes an asynchronous accept and returns the first received bytes and their
			// count through buffer and bytesTransferred.
			return socket.EndAccept(out buffer, out bytesTransferred, asyncResult);
		}
	}
}
