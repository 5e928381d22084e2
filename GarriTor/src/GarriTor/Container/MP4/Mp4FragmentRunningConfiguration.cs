/*
 * Shared fragment state: whether to write a tfdt, the decode time accumulated so far, and the next
 * fragment sequence number, starting at 1.
 */
namespace GarriTor.Container.MP4
{
    internal class Mp4FragmentRunningConfiguration
    {
        public bool UseTfdtBox { get; set; }
        public long RunningDuration { get; set; }
        public uint RunningMovieFragmentSequence { get; set; }
        public Mp4FragmentRunningConfiguration()
        {
            RunningMovieFragmentSequence = 1;
            UseTfdtBox = false;
        }
    }
}
