namespace Support
{
	internal sealed class SocketEndpointReader
	{
		public int Family;

		public uint Port;

		public uint Flags;

		public ChannelPair Socket;

		public ChunkBuffer Buffer2 = new ChunkBuffer();

		[System.Security.SecuritySafeCriticalAttribute]
		internal static System.Net.EndPoint GetLocalEndPoint<TSocket>(TSocket socket, char key1, int key2) where TSocket : System.Net.Sockets.Socket
		{
			return socket.LocalEndPoint as System.Net.EndPoint;
		}
	}
}
