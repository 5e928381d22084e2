using System;
using GarriTor.Helpers;

namespace GarriTor
{
    /// <summary>
    /// Common base for per-type track descriptors; Duration and SampleFrequency apply to logical
    /// tracks, and DecoderSpecificData is shared by all descriptor kinds.
    /// </summary>
    public abstract class ITrackDescriptor
    {
        /// <summary>
        ///     Gets or sets the duration for logical tracks.
        /// </summary>
        /// <value>The duration.</value>
        public TimeSpan Duration { get; set; }

        /// <summary>
        ///     Gets or sets the sample frequency for logical tracks.
        /// </summary>
        /// <value>The sample frequency.</value>
        public int SampleFrequency { get; set; }

        public DecoderSpecificData DecoderSpecificData { get; set; }

        /// <summary>
        /// This descriptor as the given descriptor kind, or null when it is another kind.
        /// </summary>
        public T As<T>() where T : ITrackDescriptor
        {
            return this as T;
        }
    }
}
