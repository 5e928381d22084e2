namespace GarriTor.MP4Toolkit
{
    /// <summary>
    /// A movie fragment box paired with the media data box it points into.
    /// </summary>
    public class FragmentPair
    {
        public MovieFragmentBox moof; // moof sets the range into mdat
        public FragmentedMediaDataBox mdat; // actual media data
    }

    public class FragmentConfig
    {
        public MovieFragmentBox InitialFragmentBox;
        public FragmentPair CurrentFragment;
    }

    /// <summary>
    /// Groups a root box with one track and one chunk.
    /// </summary>
    public class TrackAggregate
    {
        public RootBox rootbox;
        public MP4Track track;
        public MP4Chunk chunk;
    }
}
