namespace GarriTor.Container.MP4
{
    /// <summary>
    /// This class is helper for the AVCC.AvccBoxes.TrackFragmentRunBox that maintains the offset
    /// </summary>
    public class FragmentConfig
    {
        /// <summary>
        /// CurrentFragment is the moof/mdat pair still being filled.
        /// </summary>
        public FragmentPair CurrentFragment;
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
