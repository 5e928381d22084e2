/*
 * Carries a TCP mode and a remote endpoint; the parameterless constructor leaves both at their
 * defaults. The other constructor stores the endpoint in the inherited RemoteEndpoint.
 */
using System.Net;

namespace GarriTor.Network
{
    public class TcpTransportCompletionParameters: TransportCompletionParameters
    {
        public Mode Method;

        public TcpTransportCompletionParameters()
        {
        }

        public TcpTransportCompletionParameters(Mode Method, EndPoint RemoteEndPoint)
        {
            this.Method = Method;
            this.RemoteEndpoint = RemoteEndPoint;
        }
    }
}
