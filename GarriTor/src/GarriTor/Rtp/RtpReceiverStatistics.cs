/*
 * Running totals of RTP and RTCP packets and bytes received, which only code inside this assembly
 * can change.
 */
namespace GarriTor.Rtp
{
    public class RtpReceiverStatistics
    {
        public RtpReceiverStatistics()
        {
        }

        public long RtpPacketReceived { get; internal set; }

        public long RtpBytesReceived { get; internal set; }

        public long RtcpPacketReceived { get; internal set; }

        public long RtcpBytesReceived { get; internal set; }
    }
}
