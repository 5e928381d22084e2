namespace GarriTor.Adaptive.SmoothStreaming
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Diagnostics;

    /// <summary>
    /// Settings for combining fragments into output files.
    /// </summary>
    public class AdaptiveMp4FragmentAggregateConfiguration
    {
        /// <summary>
        /// This text is only metadata read by designers. The actual default is set in the
        /// constructor.
        /// </summary>
        [DefaultValue(typeof(TimeSpan), "10 seconds.")]
        public TimeSpan ApproximateChunkDuration;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool respectIFrameBoundary;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        uint timeScale;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        string outputDirectory;

        /// <summary>
        /// Initializes a new instance of the <see cref="AdaptiveMp4FragmentAggregateConfiguration"/> class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AdaptiveMp4FragmentAggregateConfiguration()
        {
            this.ApproximateChunkDuration = TimeSpan.FromSeconds(10.0);
            this.RespectIFrameBoundary = false;
            // Ten million ticks per second, the same resolution as TimeSpan ticks, so a timestamp
            // in this scale converts to a TimeSpan one to one.
            this.TimeScale = 10000000;
            // A relative path, so files land in the process's current working directory at the
            // time they are written.
            this.OutputDirectory = @".\";
        }

        /// <summary>
        /// Determines if the fragments split should always be done at the start of an I Frame.
        /// </summary>
        [DefaultValue(false)]
        public bool RespectIFrameBoundary
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return respectIFrameBoundary;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                respectIFrameBoundary = value;
            }
        }

        /// <summary>
        /// Gets the expected time-scale. The defaule value is ten million.
        /// </summary>
        [DefaultValue(10000000)]
        public uint TimeScale
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return timeScale;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set
            {
                timeScale = value;
            }
        }

        /// <summary>
        /// Gets or sets the output directory where the generated file(s) are located. If not specified, the current working directory is suggested.
        /// </summary>
        [DefaultValue(@".\")]
        public string OutputDirectory
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return outputDirectory;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                outputDirectory = value;
            }
        }
    }
}
