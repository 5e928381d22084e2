using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace GarriTor.Protocols.Adaptive.Dash
{
    /// <summary>
    /// Base configuration class for DASH IsoMp4 writing.
    /// </summary>
    public abstract class DashIsoWriterConfigurationBase
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _profileUrn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private string _customAppendix;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private TimeSpan _segmentDuration;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TimeSpan _minimumBufferTime;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private string _basePath;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TimeSpan _presentationDuration;

        /// <summary>
        /// Initializes a new instance of the <see cref="DashIsoWriterConfigurationBase" /> class.
        /// </summary>
        /// <param name="basePath">The base path.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected DashIsoWriterConfigurationBase(string basePath)
        {
            // The base path is stored as given, without a null check or a trailing separator, so
            // callers must pass a value to which a file name can be appended directly.
            BasePath = basePath;
            // Default segment length of 5 seconds. For example, a 60-second presentation gives 12
            // segments.
            SegmentDuration = TimeSpan.FromSeconds(5.0);
            // Default minimum buffer time of 1.5 seconds, which is shorter than one default
            // segment.
            MinimumBufferTime = TimeSpan.FromSeconds(1.5);
            // Starts as an empty string rather than null, so appending it to a name needs no null
            // check.
            CustomAppendix = "";
        }

        /// <summary>
        /// Gets or sets the profile URN to decide which features are used.
        /// </summary>
        /// <value>A URN naming a specific DASH profile.</value>
        public string ProfileUrn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _profileUrn; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _profileUrn = value; }
        }

        /// <summary>
        /// A plain stored string with no checks; it starts as an empty string.
        /// </summary>
        public string CustomAppendix
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _customAppendix; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _customAppendix = value; }
        }

        /// <summary>
        ///     Gets or sets the duration of a single segment.
        /// </summary>
        /// <value>The duration of the segment.</value>
        public TimeSpan SegmentDuration
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _segmentDuration; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _segmentDuration = value; }
        }

        /// <summary>
        /// Gets or sets the minimum buffer time.
        /// </summary>
        /// <value>The minimum buffer time.</value>
        public TimeSpan MinimumBufferTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _minimumBufferTime; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _minimumBufferTime = value; }
        }

        /// <summary>
        /// Gets or sets the base path.
        /// </summary>
        /// <value>Must be concatenatable with a file-name.</value>
        public string BasePath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _basePath; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _basePath = value; }
        }

        /// <summary>
        /// Not set by the constructor, so it stays at TimeSpan.Zero until a caller assigns it.
        /// </summary>
        public TimeSpan PresentationDuration
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _presentationDuration; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _presentationDuration = value; }
        }
    }
}
