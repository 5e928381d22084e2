/*
 * Holds running totals of RTP packets and bytes sent, readable by anyone and settable only inside
 * the assembly.
 */
namespace GarriTor.Rtp
{
    public class RTPSenderStatistics
    {
        public long RtpPacketsSent
        {
            get { return totals.packetsSent; }
            internal set
            {
                totals.packetsSent = value;
            }
        }

        public long RtpBytesSent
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
        /// <summary>
        /// One Totals instance is created with each object, so the getters never see null.
        /// </summary>
        private Totals totals = new Totals();

        internal sealed class Totals
        {
            internal long lostPackets;
            internal long bytesSent, packetsSent;
        }
    }
}
