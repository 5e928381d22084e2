using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using GarriTor.Network;
using Xunit;

namespace GarriTor.Tests.Streaming
{
    public class NetworkTests
    {
        internal static int FreePort(SocketType type = SocketType.Stream)
        {
            using (var s = new Socket(AddressFamily.InterNetwork, type, type == SocketType.Stream ? ProtocolType.Tcp : ProtocolType.Udp))
            {
                s.Bind(new IPEndPoint(IPAddress.Loopback, 0));
                return ((IPEndPoint)s.LocalEndPoint).Port;
            }
        }

        [Fact]
        public void TcpServerEchoesWhatTheClientSends()
        {
            var endpoint = new IPEndPoint(IPAddress.Loopback, FreePort());
            var server = new TcpNetworkServer(endpoint);
            server.Accept += (s, e) =>
            {
                var peer = e.TcpNetworkClient;
                peer.DataReceived += (c, d) => peer.Send(d.Buffer.ExtractArray(d.Buffer.Offset, d.Buffer.Count));
            };
            Assert.True(server.StartListening());
            try
            {
                var client = new TcpNetworkClient();
                var received = new BlockingCollection<string>();
                client.DataReceived += (s, e) => received.Add(Encoding.ASCII.GetString(e.Buffer.Array, e.Buffer.Offset, e.Buffer.Count));
                Assert.True(client.Connect(endpoint, true));
                client.StartReceiveChain();
                Assert.Equal(AsyncResultType.IoPending, client.Send("hello"));
                Assert.True(received.TryTake(out var echo, 15000));
                Assert.Equal("hello", echo);
                client.Close();
            }
            finally
            {
                server.Close();
            }
        }

        [Fact]
        public void UdpClientsExchangeDatagrams()
        {
            var a = new UdpNetworkClient { LocalEndPoint = new IPEndPoint(IPAddress.Loopback, 0) };
            var b = new UdpNetworkClient { LocalEndPoint = new IPEndPoint(IPAddress.Loopback, 0) };
            var received = new BlockingCollection<byte[]>();
            b.DataReceived += (s, e) => received.Add(e.Buffer.ExtractArray(e.Buffer.Offset, e.Buffer.Count));
            Assert.True(a.SimpleInit());
            Assert.True(b.SimpleInit());
            try
            {
                a.RemoteEndPoint = b.LocalEndPoint;
                a.Send(new byte[] { 1, 2, 3 });
                Assert.True(received.TryTake(out var data, 15000));
                Assert.Equal(new byte[] { 1, 2, 3 }, data);
            }
            finally
            {
                a.Close();
                b.Close();
            }
        }

        [Fact]
        public void MtuProbeOnLoopbackFindsTheLargestCandidate()
        {
            // Loopback carries 65536-byte frames, so the first, largest candidate goes through.
            Assert.Equal(8970, new MtuDiscovery().Discover(new IPEndPoint(IPAddress.Loopback, FreePort(SocketType.Dgram))));
        }
    }
}
