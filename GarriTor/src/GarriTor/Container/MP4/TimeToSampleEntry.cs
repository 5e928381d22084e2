using System.Runtime.CompilerServices;

namespace GarriTor.Container.MP4
{
    /// <summary>
    /// Store the numbe rof sample to alocate a duration
    /// </summary>
    public class TimeToSampleEntry
    {
        /// <summary>
        /// Count of samples having the requested delta (duration)
        /// </summary>
        public uint SampleCount;
        /// <summary>
        /// Duration of each sample in the <see cref="SampleCount"/>
        /// </summary>
        public uint SampleDelta;

        /// <summary>
        /// Store the numbe rof sample to alocate a duration
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TimeToSampleEntry()
        {
        }
    }
}
