/*
 * Holds, for one adaptation of an adaptive track, its track info and its fragment writer, together
 * with the header box and writer configuration that AdaptiveMp4FragmentAggregation.Set built for
 * it.
 */
using System.ComponentModel;
using System.Diagnostics;
using GarriTor.Adaptive.Common;
using GarriTor.Container.MP4;

namespace GarriTor.Adaptive.SmoothStreaming
{
    public class AdaptiveTrackFragment
    {
        public AdaptiveTrackInfo AdaptiveTrackInfo;
        public ExtendedTrackInfo ExtendedTrackInfo;
        [DebuggerBrowsable( DebuggerBrowsableState.Never ), EditorBrowsable( EditorBrowsableState.Never )] internal MediaHeaderBox MeaderheaderBox;
        public Mp4FragmentWriter MovieFragment;
        [EditorBrowsable( EditorBrowsableState.Never ), DebuggerBrowsable( DebuggerBrowsableState.Never )] internal MP4WriterConfiguration WriterConfiguration;
    }
}
