/*
 * Holds a hint track's SDP text, reference track number and timescale.
 */
namespace GarriTor
{
    internal class HintTrackDescriptor : ITrackDescriptor
    {
        public string Sdp;
        public int ReferenceTrackNumber;
        public int Timescale;
    }
}
