using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace GarriTor.MotionJpeg
{
    /// <summary>
    /// Mjpeg video source new frame event
    /// </summary>
    public class MJpegSourceNewFrameEventArgs : EventArgs
    {
        /// <summary>
        /// Bitmap
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Bitmap bitmap;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="bitmap">Bitmap param</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MJpegSourceNewFrameEventArgs(Bitmap bitmap)
        {
            // The bitmap is stored as given; this class does not copy or dispose it.
            this.bitmap = bitmap;
        }

        /// <summary>
        /// Bitmap Property.
        /// </summary>
        public Bitmap Bitmap
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => bitmap;
        }
    }
}
