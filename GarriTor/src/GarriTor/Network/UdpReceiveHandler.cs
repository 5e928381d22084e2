/*
 * Callback signature for received UDP data; the ArraySegment bounds the valid bytes within its
 * array and comes with the sender's endpoint.
 */
using System;
using System.Net;

namespace GarriTor.Network
{
    public delegate void UdpReceiveHandler(object sender, ArraySegment<byte> buffer, EndPoint remoteEndpoint);
}
