using GarriTor.Network;

namespace GarriTor.Rtp
{
    /// <summary>
    /// An RTP participant whose RTP and RTCP sockets are of transport type <typeparamref name="T" />.
    /// </summary>
    public interface IRtpParticipant<T> : IRtpParticipant where T : INetworkClient
    {
    }
}
