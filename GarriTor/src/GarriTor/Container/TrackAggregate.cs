/*
 * Pairs a track's raw EBML element with its parsed TrackInfo.
 */
using System.ComponentModel;
namespace GarriTor.Container
{
    using Elements;

    public class TrackAggregate
    {
        public ElementBase TrackEbml;
        public TrackInfo TrackInfo;
    }
}
