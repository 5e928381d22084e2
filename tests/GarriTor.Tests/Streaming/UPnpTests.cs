using System.Linq;
using System.Net;
using System.Net.Sockets;
using GarriTor.Network;
using GarriTor.Stubs.UPnP;
using Xunit;

namespace GarriTor.Tests.Streaming
{
    public class UPnpTests
    {
        [Fact]
        public void DiscoversTheGatewayThenMapsAndUnmapsAPort()
        {
            using (var gateway = new UPnpGateway())
            {
                var portMap = new UPnpPortMap { DiscoveryEndPoint = gateway.SsdpEndPoint };
                // The gateway stand-in runs on this machine, which the default list leaves out.
                portMap.ServiceHostExclusionList.Clear();

                Assert.Equal(gateway.DescriptionUri, portMap.GetServiceLocations().Single().Location);
                var endpoint = portMap.GetServiceEndpoints().Single();
                Assert.Equal(gateway.ControlUri, endpoint.Uri);
                var op = new UPnpMappingOperation { ServiceEndpoint = endpoint, ExternalPort = 45000, InternalAddress = IPAddress.Parse("192.0.2.10"), InternalPort = 5000, Protocol = ProtocolType.Tcp };

                Assert.Equal("127.0.0.1", portMap.GetExternalAddress(endpoint));

                portMap.Map(op);
                Assert.Equal(new[] { "192.0.2.10", "5000", "mediabase" }, gateway.Mappings["TCP:45000"]);

                portMap.UnMap(op);
                Assert.Empty(gateway.Mappings);
                // The gateway refuses to delete a mapping it does not hold.
                Assert.Throws<WebException>(() => portMap.UnMap(op));
            }
        }
    }
}
