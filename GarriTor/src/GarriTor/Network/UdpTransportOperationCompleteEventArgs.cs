/*
 * Carries a UDP transport operation's mode and remote endpoint, both set by the constructor, and a
 * public byte count that the constructor leaves at zero.
 */
using System.Runtime.CompilerServices;
using System.Net;
using System.Net.Sockets;

namespace GarriTor.Network
{
    public class UdpTransportOperationCompleteEventArgs : TransportOperationCompleteEventArgs
    {
        public int BytesTransferred;
        public Mode Mode;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdpTransportOperationCompleteEventArgs(Mode mode, EndPoint remoteEndpoint)
        {
            this.Mode = mode;
            RemoteEndpoint = remoteEndpoint;
        }
    }
}
