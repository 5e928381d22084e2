/*
 * Holds per-substream settings and counters. RtpInfoInitialTimestamp is filled from the RTP-Info
 * header on Play, and MinimumFrameAge starts at one millisecond.
 */
using System;
using System.Runtime.CompilerServices;

namespace GarriTor.Rtsp.Extensions
{
    public class SubStreamConfiguration
    {
        public bool MaintainJitter;
        public TimeSpan MinimumFrameAge;
        public uint RtpInfoInitialTimestamp;
        public bool RtpInfoInitialTimestampPresent;
        public uint TotalFramesComplete;
        public uint TotalPacketsReceived;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SubStreamConfiguration()
        {
            MinimumFrameAge = TimeSpan.FromMilliseconds(1);
        }
    }
}
