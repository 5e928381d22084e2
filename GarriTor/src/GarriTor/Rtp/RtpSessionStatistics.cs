/*
 * Session-wide counters covering what every attached receiver delivered and what Send handed to
 * the senders. Each packet is counted once here, whatever the number of senders forwarding it.
 */
namespace GarriTor.Rtp
{
    public class RtpSessionStatistics
    {
        public long RtpPacketReceived { get; internal set; }
        public long RtpBytesReceived { get; internal set; }
        public long RtcpPacketReceived { get; internal set; }
        public long RtcpBytesReceived { get; internal set; }
        public long RtpPacketsSent { get; internal set; }
        public long RtpBytesSent { get; internal set; }

        public RtpSessionStatistics()
        {
        }
    }
}
