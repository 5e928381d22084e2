/*
 * Totals of RTP packets and bytes sent, settable only within this assembly.
 */
namespace GarriTor.Rtp
{
    public class RtpSenderStatistics
    {
        public RtpSenderStatistics()
        {
        }

        public long RtpPacketsSent { get; internal set; }

        public long RtpBytesSent { get; internal set; }
    }
}
