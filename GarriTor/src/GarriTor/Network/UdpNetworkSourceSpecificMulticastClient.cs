/*
 * Adds source-specific membership to the multicast client. AddSourceGroup joins a sender address
 * on the socket and records it in a list, and RemoveSourceGroup drops one source. The
 * SocketDropMemberShip override drops every recorded source and clears the list. FinishInit sets
 * the outgoing multicast interface when the resolve method is not the default, then may start the
 * processing thread and the receive chain.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

namespace GarriTor.Network
{
    public class UdpNetworkSourceSpecificMulticastClient : UdpNetworkMulticastClient
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly List<IPAddress> sources;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdpNetworkSourceSpecificMulticastClient()
        {
            sources = new List<IPAddress>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool FinishInit(bool startReceiving = true)
        {
            if (InterfaceResolveMethod != MulticastNetworkInterfaceResolveMethod.Default)
            {
                // The interface index is converted to network byte order before it is passed as
                // the MulticastInterface option.
                socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastInterface, IPAddress.HostToNetworkOrder(GetNetworkInterfaceIndex()));
            }
            if (UseThreading)
            {
                StartProcessingThread();
            }
            if (startReceiving)
            {
                StartReceiveChain();
            }
            return true;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void AddSourceGroup(IPAddress sourceIp)
        {
            // The 12-byte option value holds three addresses: the multicast group from
            // RemoteEndPoint at offset 0, the source at offset 4 and the local address at offset
            // 8. Only 4 bytes of each address are copied, which matches the IPv4 layout.
            byte[] data = new byte[12];
            Buffer.BlockCopy(RemoteEndPoint.Address.GetAddressBytes(), 0, data, 0, 4);
            Buffer.BlockCopy(sourceIp.GetAddressBytes(), 0, data, 4, 4);
            Buffer.BlockCopy(LocalEndPoint.Address.GetAddressBytes(), 0, data, 8, 4);
            socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AddSourceMembership, data);
            sources.Add(sourceIp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveSourceGroup(IPAddress sourceIp)
        {
            // The membership is dropped on the socket before the address is removed from the list.
            RemoveSourceGroupInternal(sourceIp);
            sources.Remove(sourceIp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RemoveSourceGroupInternal(IPAddress sourceIp)
        {
            byte[] data = new byte[12];
            Buffer.BlockCopy(RemoteEndPoint.Address.GetAddressBytes(), 0, data, 0, 4);
            Buffer.BlockCopy(sourceIp.GetAddressBytes(), 0, data, 4, 4);
            Buffer.BlockCopy(LocalEndPoint.Address.GetAddressBytes(), 0, data, 8, 4);
            socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.DropSourceMembership, data);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SocketDropMemberShip()
        {
            foreach (var iP in sources)
            {
                RemoveSourceGroupInternal(iP);
            }
            sources.Clear();
        }
    }
}
