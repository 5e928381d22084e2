namespace GarriTor.MP4Toolkit
{
    /// <summary>
    /// point struct for TimeToSampleBox class
    /// </summary>
    public class TimeToSampleEntry
    {
        /// <summary>
        /// number of samples which have delta
        /// </summary>
        public uint SampleCount;
        /// <summary>
        /// delta of samples with index
        /// </summary>
        public uint SampleDelta;
    }
}
