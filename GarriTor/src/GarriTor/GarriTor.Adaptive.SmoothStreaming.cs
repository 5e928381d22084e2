/*
 * Declares the result of an adaptive write, either a sample added or a fragment written. It also
 * declares two callback delegate types whose sender is an MP4 fragment aggregation: one passes the
 * track info, and the other also passes the extended track and its fragment writer.
 */
namespace GarriTor
{
    using System.ComponentModel;
    using System.Runtime.Serialization.Formatters;

    namespace Adaptive.SmoothStreaming
    {
        using System.ComponentModel;
        using System.Runtime.Remoting;
        using System.Runtime.Remoting.Messaging;

        public enum AdaptiveWriteStatus
        {
            SampleAdded,
            FragmentWritten
        }
        
        public delegate void AdaptiveTrackFragmentReadyDelegate(AdaptiveMp4FragmentAggregation sender,
            GarriTor.Adaptive.Common.AdaptiveTrackInfo adaptiveTrackInfo);
        public delegate void AdaptiveBitrateChunkReadyDelegate(AdaptiveMp4FragmentAggregation sender,
            GarriTor.Adaptive.Common.AdaptiveTrackInfo adaptiveTrackInfo, GarriTor.Adaptive.Common.ExtendedTrackInfo track,
            GarriTor.Container.MP4.Mp4FragmentWriter fragment);
    }
}
