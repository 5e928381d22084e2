/*
 * Carries a batch of interleaved data slices to event handlers, wrapping the sequence in an
 * EventArgs so it can be raised through a standard .NET event.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Collections.Generic;

namespace GarriTor.Rtsp
{
    /// <summary>
    /// Packaged RTSP Interleaved Data
    /// </summary>
    public class RtspInterleaveDataEventArgs : EventArgs
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private IEnumerable<InterleaveSlice> sliceList;

        /// <summary>
        /// The sequence reference is stored as given, so a lazy sequence is evaluated only when a
        /// handler enumerates Slices.
        /// </summary>
        public RtspInterleaveDataEventArgs(IEnumerable<InterleaveSlice> slices)
        {
            Slices = slices;
        }

        /// <summary>
        /// Slices of interleaved data collected
        /// </summary>
        public IEnumerable<InterleaveSlice> Slices
        {
            get
            {
                return sliceList;
            }
            set
            {
                sliceList = value;
            }
        }
    }
}
