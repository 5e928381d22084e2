/*
 * Holds receive counters with public getters and setters visible only inside the assembly. Three
 * counters are stored in fields of a RTPSenderStatistics.Totals instance; only the RTCP packet
 * count has a field of its own.
 */
namespace GarriTor.Rtp
{
    public class RTPReceiverStatistics
    {
        /// <summary>
        /// Reads and writes the lostPackets field of totals.
        /// </summary>
        public long RtpPacketReceived
        {
            get
            {
                return totals.lostPackets;
            }
            internal set
            {
                totals.lostPackets = value;
            }
        }

        public long RtpBytesReceived
        {
            get
            {
                return totals.bytesSent;
            }
            internal set
            {
                totals.bytesSent = value;
            }
        }

        public long RtcpPacketReceived
        {
            get
            {
                return rtcpPacketsReceived;
            }
            internal set
            {
                rtcpPacketsReceived = value;
            }
        }

        public long RtcpBytesReceived
        {
            get
            {
                return totals.packetsSent;
            }
            internal set
            {
                totals.packetsSent = value;
            }
        }

        private long rtcpPacketsReceived;

        /// <summary>
        /// Backing store for RtpPacketReceived, RtpBytesReceived and RtcpBytesReceived; it is
        /// created with the object and never reassigned.
        /// </summary>
        private RTPSenderStatistics.Totals totals = new RTPSenderStatistics.Totals();
    }
}
