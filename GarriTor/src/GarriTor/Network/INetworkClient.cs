using System;
using System.Net;

namespace GarriTor.Network
{
    /// <summary>
    /// A datagram endpoint the RTP participants send and receive through
    /// (<see cref="UdpNetworkClient" />, <see cref="UdpNetworkMulticastClient" />).
    /// </summary>
    public interface INetworkClient
    {
        IPEndPoint LocalEndPoint { get; set; }

        IPEndPoint RemoteEndPoint { get; set; }

        event EventHandler<TransportOperationCompleteEventArgs> DataReceived;

        bool SimpleInit();

        void Close();

        AsyncResultType Send(byte[] buffer);

        AsyncResultType Send(ArraySegment<byte> buffer);

        AsyncResultType Send(OffsetBuffer<byte> buffer);
    }
}
