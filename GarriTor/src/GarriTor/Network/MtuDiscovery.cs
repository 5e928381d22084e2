/*
 * Finds the largest datagram size, from a fixed table, that can be sent to an endpoint without
 * fragmentation. Zero-filled datagrams are sent from the largest size down. After each send the
 * loop waits until one of the two event handlers signals. The error handler moves a shared index
 * to the next smaller size when the datagram is too large, and sets a flag when the send fails in
 * any other way. The result is the first size that is not rejected, or -1. The instance fields are
 * reused by every call.
 */
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace GarriTor.Network
{
    public sealed class MtuDiscovery
    {
        /// <summary>
        /// The sizes are in ascending order and are probed from the end, so 8970 is tried first.
        /// </summary>
        private static readonly int[] PossibleMtu = new int[] { 508, 1424, 1432, 4284, 4396, 7913, 8970 };
        private System.Threading.ManualResetEvent cEvent;
        private UdpNetworkClient client;
        private int indexCounter;
        private volatile bool sendFailed;
        public int Discover(IPEndPoint endpoint)
        {
            return this.InternalDiscover(endpoint);
        }
        private int InternalDiscover(IPEndPoint endpoint)
        {

            this.cEvent = new System.Threading.ManualResetEvent(false);
            this.client = new UdpNetworkClient()
            {
                LocalEndPoint = new IPEndPoint(IPAddress.Any, 0),
                RemoteEndPoint = endpoint
            };
            this.client.ErrorOccurred += this.Client_ErrorOccurred;
            this.client.DataSent += this.Client_DataSent;
            // With fragmentation off, an oversized datagram fails with MessageSize instead of
            // being split.
            this.client.AllowFragmentation = false;
            this.client.SimpleInit();
            this.indexCounter = PossibleMtu.Length - 1;
            this.sendFailed = false;
            try
            {
                do
                {
                    int lastCounter = this.indexCounter;
                    int fragmentation = PossibleMtu[this.indexCounter];
                    this.client.Send(new byte[fragmentation]);
                    // No timeout is given, so the loop waits until either handler signals.
                    this.cEvent.WaitOne();
                    // The event is reset so that the next wait does not pass on a stale signal.
                    this.cEvent.Reset();
                    // An unchanged index means the send was not rejected as too large, so this
                    // size is the answer unless the send failed for another reason.
                    if (this.indexCounter == lastCounter)
                    {
                        if (this.sendFailed)
                        {
                            return -1;
                        }
                        return PossibleMtu[this.indexCounter];
                    }
                } while (this.indexCounter >= 0);
                return -1;
            }
            finally
            {
                this.client.Close();
                this.cEvent.Dispose();
            }
        }

        private void Client_DataSent(object sender, TransportOperationCompleteEventArgs e)
        {
            this.cEvent.Set();
        }

        private void Client_ErrorOccurred(object sender, TransportOperationErrorEventArgs e)
        {
            try
            {
                // Only a MessageSize error steps down to a smaller size; any other error ends the
                // search as failed.
                if (e.SocketError == SocketError.MessageSize)
                {
                    System.Threading.Interlocked.Decrement(ref this.indexCounter);
                }
                else
                {
                    this.sendFailed = true;
                }
            }
            finally
            {
                // The signal is set in finally, so the probing loop is always released.
                this.cEvent.Set();
            }
        }
    }

	public class TcpTransportOperationServerAcceptEventArgs : TcpTransportOperationCompleteEventArgs
	{
		public TcpTransportOperationServerAcceptEventArgs(Mode mode, System.Net.EndPoint remoteEndPoint, TcpNetworkClient tcpNetworkClient) : base(mode, remoteEndPoint)
		{
			this.TcpNetworkClient = tcpNetworkClient;
		}
		public TcpNetworkClient TcpNetworkClient {get;set;}
	}
}
