/*
 * Keeps a running jitter estimate for one stream, updated per packet from creation time and RTP
 * timestamp in ClockRate units.
 */
using System;
using System.Diagnostics;

namespace GarriTor.Rtp.Jitter
{
    [DebuggerDisplay("CurrentJitter {CurrentJitter}")]
    public class InterArrivalJitter
    {
        double jitter;
        public double CurrentJitter
        {
            get
            {
                return jitter;
            }
        }
        /// <summary>
        /// The RTP clock rate of the stream in Hz; arrival times are counted in its units (RFC 3550, A.8).
        /// </summary>
        public double ClockRate = 90000;
        readonly DateTime origin = DateTime.UtcNow;
        Int32 previousTransit;
        public double Calculate(RtpPacket packet)
        {
            // Arrival since this object was made, in clock units, minus the timestamp; unchecked
            // lets the cast wrap.
            Int32 transit = unchecked((Int32)(long)((packet.CreationTime - origin).TotalSeconds * ClockRate) - packet.Timestamp);

            // Zero marks the first packet, which only seeds the baseline.
            if (previousTransit == 0)
            {
                previousTransit = transit;
                jitter = 0;
                return 0;
            }

            Int32 d = transit - previousTransit;
            previousTransit = transit;
            if (d < 0) d = -d;
            // Moves a sixteenth toward d: jitter 0, d 160 gives 10.
            jitter += (1.0 / 16.0) * ((double)d - jitter);

            return jitter;
        }
    }
}
