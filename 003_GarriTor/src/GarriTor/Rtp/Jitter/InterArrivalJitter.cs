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
        Int32 previousTransit;
        public double Calculate(RtpPacket packet)
        {
            Int32 transit = (Int32)(packet.CreationTime.ToFileTimeUtc() - packet.Timestamp);

            if (previousTransit == 0)
            {
                previousTransit = transit;
                jitter = 0;
                return 0;
            }

            Int32 d = transit - previousTransit;
            previousTransit = transit;
            if (d < 0) d = -d;
            jitter += (1.0 / 16.0) * ((double)d - jitter);

            return jitter;
        }
    }
}
