using System;
using System.Runtime.CompilerServices;

namespace GarriTor.MotionJpeg
{
    /// <summary>
    /// Mjpeg video source Stopped event.
    /// </summary>
    public class MJpegSourceStoppedEventArgs : EventArgs
    {
        /// <summary>
        /// Carries no data; the event itself is the signal that the stream ended.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MJpegSourceStoppedEventArgs()
        {
        }
    }
}
