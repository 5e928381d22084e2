using System.Net;

namespace GarriTor.Network.Stun
{
    /// <summary>
    /// What a STUN query found: the kind of NAT in front of the local socket and the public
    /// endpoint the server saw (null when UDP is blocked).
    /// </summary>
    public class StunResult
    {
        public StunResult(StunNetworkType netType, IPEndPoint publicEndPoint)
        {
            NetType = netType;
            PublicEndPoint = publicEndPoint;
        }

        public StunNetworkType NetType { get; private set; }

        public IPEndPoint PublicEndPoint { get; private set; }
    }
}
