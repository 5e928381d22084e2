/*
 * Pairs input and output packet buffers; ReceiveLoop returns false when ReceiveFromAsync completed
 * synchronously and will raise no Completed event.
 */
using System.Net.Sockets;

namespace Support
{
	internal sealed class SocketReceiver
	{
		public PacketBuffer Input = new PacketBuffer();

		public PacketBuffer Output = new PacketBuffer();

		[System.Security.SecuritySafeCritical]
		internal static bool ReceiveLoop<T0, T1>(T0 socket, T1 args, short code, char tag) where T0 : Socket where T1 : SocketAsyncEventArgs
		{
			bool result = socket.ReceiveFromAsync(args);
			return result;
		}
	}
}
