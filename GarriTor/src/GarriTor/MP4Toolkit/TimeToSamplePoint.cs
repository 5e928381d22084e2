using System;

namespace GarriTor.MP4Toolkit
{
    /// <summary>
    /// point struct for TimeToSampleBox class
    /// </summary>
    public class TimeToSamplePoint
    {
        /// <summary>
        /// dts
        /// </summary>
        public ulong Dts;
        /// <summary>
        /// duration of current sample till the sample of the next one
        /// </summary>
        public uint Duration;
        /// <summary>
        /// count of number of samples which have this duration
        /// </summary>
        public ulong SampleCount;
        /// <summary>
        /// index of the begining one i.e. the one which has this duration 
        /// </summary>
        public int Index;
        /// <summary>
        /// the offset corresponding to this slice
        /// </summary>
        public ulong Offset;
    }
}
