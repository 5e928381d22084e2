/*
 * Empty EventArgs subclass with only a parameterless constructor and no data.
 */
using System;
using System.Runtime.CompilerServices;

namespace GarriTor.Rtp
{
    public class RtpFrameCompleteEventArgs : EventArgs
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RtpFrameCompleteEventArgs()
        {
        }
    }
}
