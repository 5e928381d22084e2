/*
 * Runs STUN queries against the host and port of a DnsEndPoint over one UDP IPv4 socket, created
 * and bound in the constructor. Query passes the blocking StunInternalClient.Query call to a task
 * from Task.Factory.StartNew, and each query reuses the same socket.
 */
using GarriTor.Helpers;
using GarriTor.Network.Stun;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace GarriTor.Network
{
    /// <summary>
    /// Provides ability to perform Stun operations against a given Stun endpoint.
    /// </summary>
    public class StunClient
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly DnsEndPoint dnsEndpoint;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Socket socket;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StunClient(DnsEndPoint stunEndpoint)
        {
            Precondition.Evaluate(stunEndpoint != null, "stunEndpoint");
            socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            // Binding to any address with port 0 lets the system choose a free local port, and
            // every later query sends from that port.
            socket.Bind(new IPEndPoint(IPAddress.Any, 0));
            dnsEndpoint = stunEndpoint;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public async Task<StunResult> Query()
        {
            return await Task.Factory.StartNew(delegate
            {
                return StunInternalClient.Query(dnsEndpoint.Host, dnsEndpoint.Port, socket);
            });
        }
    }
}
