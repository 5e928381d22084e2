using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace GarriTor.Protocols.Adaptive.Dash
{
    /// <summary>
    ///     EventArgs-derived class raised before a segment is flushed.
    /// </summary>
    public class DashSegmentBeforeFlushEventArgs : EventArgs
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly SegmentInformation _segmentInformation;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool _cancelOperation;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private System.IO.Stream _alternativeStream;

        /// <summary>
        /// Internal so that only the writer creates these arguments; handlers receive them and
        /// never construct them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DashSegmentBeforeFlushEventArgs(SegmentInformation segmentInformation)
        {
            this._segmentInformation = segmentInformation;
            // The flush proceeds by default; a handler must set this to true to stop it.
            CancelOperation = false;
        }

        /// <summary>
        /// Gets the segment information.
        /// </summary>
        /// <value>The segment information.</value>
        public SegmentInformation SegmentInformation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _segmentInformation;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the operation should be canceled.
        /// </summary>
        /// <value><c>true</c> if the operation should be canceled; otherwise, <c>false</c>.</value>
        public bool CancelOperation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _cancelOperation;
            }

            // Handlers can set this before the flush. The value is only read back after every
            // handler for the event has run, so the last handler to set it decides.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _cancelOperation = value;
            }
        }

        /// <summary>
        /// Gets or sets an alternative stream.
        /// </summary>
        /// <value>The alternative stream.</value>
        public System.IO.Stream AlternativeStream
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _alternativeStream;
            }

            // The stream given here is only held by these arguments; nothing in this class opens,
            // positions or disposes it.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _alternativeStream = value;
            }
        }
    }

    /// <summary>
    ///     EventArgs-derived class raised after a segment has been flushed.
    /// </summary>
    public class DashSegmentAfterFlushEventArgs : EventArgs
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly SegmentInformation _segmentInformation;

        /// <summary>
        /// Carries only the segment information; once the flush has happened there is nothing left
        /// to cancel or redirect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DashSegmentAfterFlushEventArgs(SegmentInformation segmentInformation)
        {
            this._segmentInformation = segmentInformation;
        }

        /// <summary>
        /// Gets the segment information.
        /// </summary>
        /// <value>The segment information.</value>
        public SegmentInformation SegmentInformation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _segmentInformation;
            }
        }
    }
}
