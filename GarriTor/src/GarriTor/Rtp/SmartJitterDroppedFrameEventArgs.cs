/*
 * Carries the frame removed for exceeding the maximum age to FrameDropped handlers.
 */
using System;

namespace GarriTor.Rtp
{
    public class SmartJitterDroppedFrameEventArgs : EventArgs
    {
        internal SmartJitterDroppedFrameEventArgs(RtpFrame frame)
        {
            Frame = frame;
        }

        public RtpFrame Frame { get; internal set; }
    }
}
