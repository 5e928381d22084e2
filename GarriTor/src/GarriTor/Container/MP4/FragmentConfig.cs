using System.Collections.Generic;

namespace GarriTor.Container.MP4
{
    /// <summary>
    /// This class is helper for the AVCC.AvccBoxes.TrackFragmentRunBox that maintains the offset
    /// </summary>
    public class FragmentConfig
    {
        /// <summary>
        /// Fragments holds the loaded moof/mdat pairs, oldest first, while a track has samples left in them.
        /// </summary>
        public readonly List<FragmentPair> Fragments = new List<FragmentPair>();
        public MovieFragmentBox InitialFragmentBox;
    }

    /// <summary>
    /// This class makes up a pair of MOOF/FMDAT boxes
    /// </summary>
    public class FragmentPair
    {
        /// <summary>
        /// Eos marks this pair as the last fragment of the stream.
        /// </summary>
        public bool Eos { get; set; }
        public FragmentedMediaDataBox Mdat { get; set; }
        public MovieFragmentBox Moof { get; set; }
    }
}
