using System.Linq;

namespace GarriTor.Container.MP4
{
    /// <summary>
    /// Contains sample data from the DataBox for the FragmentedMediaDataBox
    /// </summary>
    public class TrackRunSample
    {
        public TrackRunSampleEntry SampleEntry;
        /// <summary>
        /// SampleOffset locates the sample's bytes inside the media data box of the same fragment.
        /// </summary>
        public uint SampleOffset;
    }

    /// <summary>
    /// Contains the sample entry, this represents a sample from the trun box
    /// </summary>
    public class TrackRunSampleEntry
    {
        /// <summary>
        /// A trun sample field is only written when the run flags mark it as present.
        /// </summary>
        public uint SampleCompositionTimeOffset;
        public uint SampleDuration;
        public FragmentSampleFlags SampleFlags;
        public uint SampleSize;
    }

}
