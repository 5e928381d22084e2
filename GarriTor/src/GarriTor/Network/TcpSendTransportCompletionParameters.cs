/*
 * Adds a send timeout to the TCP completion parameters; the constructor sets nothing.
 */
namespace GarriTor.Network
{
    public class TcpSendTransportCompletionParameters:TcpTransportCompletionParameters
    {
        public SocketTimeout SocketSendTimeout;

        public TcpSendTransportCompletionParameters()
        {
        }
    }
}
