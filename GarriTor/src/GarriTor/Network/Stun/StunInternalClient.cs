using System;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace GarriTor.Network.Stun
{
    /// <summary>
    /// Classic STUN (RFC 3489) client: Binding requests with and without CHANGE-REQUEST,
    /// run as tests I, II and III to tell the NAT type.
    /// </summary>
    internal static class StunInternalClient
    {
        private const int MappedAddress = 0x0001;
        private const int ChangeRequest = 0x0003;
        private const int ChangedAddress = 0x0005;
        private const int ChangeIp = 0x04;
        private const int ChangePort = 0x02;

        public static StunResult Query(string host, int port, Socket socket)
        {
            var server = new IPEndPoint(Dns.GetHostAddresses(host).First(a => a.AddressFamily == AddressFamily.InterNetwork), port);
            // Test I: plain binding request.
            var test1 = Transact(socket, server, 0);
            if (test1 == null)
                return new StunResult(StunNetworkType.UdpBlocked, null);

            var local = (IPEndPoint)socket.LocalEndPoint;
            // Test II: the answer must come from the other address and port.
            var test2 = Transact(socket, server, ChangeIp | ChangePort);
            if (IsLocal(test1.Mapped, local))
                return new StunResult(test2 != null ? StunNetworkType.OpenInternet : StunNetworkType.SymmetricUdpFirewall, test1.Mapped);
            if (test2 != null)
                return new StunResult(StunNetworkType.FullCone, test1.Mapped);

            // Test I again, to the changed address: another mapping means a symmetric NAT.
            if (test1.Changed == null)
                return new StunResult(StunNetworkType.UdpBlocked, null);
            var test1b = Transact(socket, test1.Changed, 0);
            if (test1b == null)
                return new StunResult(StunNetworkType.UdpBlocked, null);
            if (!test1b.Mapped.Equals(test1.Mapped))
                return new StunResult(StunNetworkType.Symmetric, test1.Mapped);

            // Test III: the answer comes from the same address, another port.
            var test3 = Transact(socket, test1.Changed, ChangePort);
            return new StunResult(test3 != null ? StunNetworkType.RestrictedCone : StunNetworkType.PortRestrictedCone, test1.Mapped);
        }

        private static bool IsLocal(IPEndPoint mapped, IPEndPoint local)
        {
            if (mapped == null || mapped.Port != local.Port)
                return false;
            if (!local.Address.Equals(IPAddress.Any))
                return mapped.Address.Equals(local.Address);
            return IPAddress.IsLoopback(mapped.Address) || NetworkInterface.GetAllNetworkInterfaces()
                .SelectMany(n => n.GetIPProperties().UnicastAddresses)
                .Any(u => u.Address.Equals(mapped.Address));
        }

        private sealed class Response
        {
            public IPEndPoint Mapped;
            public IPEndPoint Changed;
        }

        private static Response Transact(Socket socket, IPEndPoint server, int changeFlags)
        {
            var id = Guid.NewGuid().ToByteArray();
            var request = new byte[changeFlags != 0 ? 28 : 20];
            request[1] = (byte)StunMessageType.BindingRequest;
            request[3] = (byte)(request.Length - 20);
            Array.Copy(id, 0, request, 4, 16);
            if (changeFlags != 0)
            {
                request[21] = ChangeRequest;
                request[23] = 4;
                request[27] = (byte)changeFlags;
            }

            var buffer = new byte[512];
            // RFC 3489 retransmits; three tries of 500 ms each are enough on a LAN.
            for (int attempt = 0; attempt < 3; attempt++)
            {
                socket.SendTo(request, server);
                var deadline = DateTime.UtcNow.AddMilliseconds(500);
                while (DateTime.UtcNow < deadline)
                {
                    if (!socket.Poll((int)Math.Max(1, (deadline - DateTime.UtcNow).TotalMilliseconds) * 1000, SelectMode.SelectRead))
                        break;
                    EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    int count;
                    try
                    {
                        count = socket.ReceiveFrom(buffer, ref from);
                    }
                    catch (SocketException)
                    {
                        continue;
                    }
                    var response = Parse(buffer, count, id);
                    if (response != null)
                        return response;
                }
            }
            return null;
        }

        private static Response Parse(byte[] data, int count, byte[] id)
        {
            if (count < 20 || ((data[0] << 8) | data[1]) != (int)StunMessageType.BindingResponse)
                return null;
            for (int i = 0; i < 16; i++)
                if (data[4 + i] != id[i])
                    return null;
            var response = new Response();
            int end = Math.Min(count, 20 + ((data[2] << 8) | data[3]));
            for (int pos = 20; pos + 4 <= end;)
            {
                int type = (data[pos] << 8) | data[pos + 1];
                int length = (data[pos + 2] << 8) | data[pos + 3];
                pos += 4;
                if (pos + length > end)
                    break;
                if ((type == MappedAddress || type == ChangedAddress) && length >= 8 && data[pos + 1] == 1)
                {
                    var ep = new IPEndPoint(new IPAddress(new[] { data[pos + 4], data[pos + 5], data[pos + 6], data[pos + 7] }), (data[pos + 2] << 8) | data[pos + 3]);
                    if (type == MappedAddress)
                        response.Mapped = ep;
                    else
                        response.Changed = ep;
                }
                pos += length;
            }
            return response.Mapped != null ? response : null;
        }
    }
}
