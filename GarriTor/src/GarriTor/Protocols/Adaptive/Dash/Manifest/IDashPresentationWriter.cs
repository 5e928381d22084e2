/*
 * Contract for building a DASH presentation by adding tracks with segment names, then writing it
 * to a file or stream.
 */
using System.IO;

namespace GarriTor.Protocols.Adaptive.Dash.Manifest
{
    public interface IDashPresentationWriter
    {
        Presentation Presentation { get; }
        void AddTrack(TrackInfo trackInfo, string initSegmentName, string segmentName);
        void WriteTo(string filename);
        void WriteTo(Stream streamToWriteTo);
    }
}
