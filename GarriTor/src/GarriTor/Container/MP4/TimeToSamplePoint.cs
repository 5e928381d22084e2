using System.Runtime.CompilerServices;

namespace GarriTor.Container.MP4
{
    /// <summary>
    /// Gives the time offset of a spesific sample
    /// </summary>
    public class TimeToSamplePoint
    {
        /// <summary>
        /// Gets or sets the decode time of the current sample
        /// </summary>
        public ulong Dts;

        /// <summary>
        /// Gets or sets the duration of the current sample
        /// </summary>
        public uint Duration;

        /// <summary>
        /// Gets or sets the index of the current sample
        /// </summary>
        public int Index;

        /// <summary>
        /// Gets or sets the offset from the start time of this chunk
        /// </summary>
        public ulong Offset;

        /// <summary>
        /// Gets or sets the sample number
        /// </summary>
        public ulong SampleCount;

        /// <summary>
        /// Gives the time offset of a spesific sample
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TimeToSamplePoint()
        {
        }
    }
}
