/*
 * Pairs a HuffmanTables array with a TrackEntry array, storing both array references as passed.
 */
namespace Codec
{
    internal sealed class TrackGroup
    {
        internal HuffmanTables[] Tracks;
        internal TrackEntry[] Entries;
        public TrackGroup(HuffmanTables[] tracks, TrackEntry[] entries)
        {
            Tracks = tracks;
            Entries = entries;
        }
    }
}
