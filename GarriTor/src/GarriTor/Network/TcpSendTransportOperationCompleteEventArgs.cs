/*
 * Send-completion event data that adds a SocketSendTimeout field to the mode and remote endpoint
 * that its base constructor sets.
 */
using System.Collections.Concurrent;
using System.Net;
using System.Runtime.CompilerServices;

namespace GarriTor.Network
{
	public class TcpSendTransportOperationCompleteEventArgs : TcpTransportOperationCompleteEventArgs
	{
		public SocketTimeout SocketSendTimeout;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TcpSendTransportOperationCompleteEventArgs(Mode mode, EndPoint remoteEndPoint)
			: base(mode, remoteEndPoint)
		{
		}
	}
}
