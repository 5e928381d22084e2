using System.Runtime.CompilerServices;

namespace GarriTor.Container.MP4
{
    /// <summary>
    /// Track Hint Information, Only necessary for Hinted tracks.
    /// Contains general information, as opposed to a reliable packet header, for streaming media servers.
    /// </summary>
    public class TrackHintInformation : Box
    {
        /// <summary>
        /// Track Hint Information, Only necessary for Hinted tracks
        /// </summary>
        /// <param name="box"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrackHintInformation(Box box) : base(box)
        {
        }
    }
}
