using System.Net;
using GarriTor.Network;
using GarriTor.Network.Stun;
using GarriTor.Stubs.Stun;
using Xunit;

namespace GarriTor.Tests.Streaming
{
    public class StunTests
    {
        [Fact]
        public void ReportsOpenInternetAndTheMappedAddressFromTheServer()
        {
            using (var server = new StunServer())
            {
                var result = new StunClient(new DnsEndPoint("127.0.0.1", server.EndPoint.Port)).Query().Result;

                Assert.Equal(StunNetworkType.OpenInternet, result.NetType);
                Assert.Equal(IPAddress.Loopback, result.PublicEndPoint.Address);
                Assert.NotEqual(0, result.PublicEndPoint.Port);
            }
        }

        [Fact]
        public void ReportsUdpBlockedWhenNoServerAnswers()
        {
            var result = new StunClient(new DnsEndPoint("127.0.0.1", NetworkTests.FreePort(System.Net.Sockets.SocketType.Dgram))).Query().Result;
            Assert.Equal(StunNetworkType.UdpBlocked, result.NetType);
            Assert.Null(result.PublicEndPoint);
        }
    }
}
