/*
 * TCP completion event data that carries the operation Mode; the constructor fills both Mode and
 * the inherited RemoteEndpoint, whose setter is internal.
 */
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;

namespace GarriTor.Network
{
	public class TcpTransportOperationCompleteEventArgs : TransportOperationCompleteEventArgs
	{
		public Mode Mode;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TcpTransportOperationCompleteEventArgs(Mode mode, EndPoint remoteEndPoint)
		{
			Mode = mode;
			RemoteEndpoint = remoteEndPoint;
		}
	}
}
