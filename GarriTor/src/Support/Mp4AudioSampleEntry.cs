/*
 * Sealed audio sample entry that either parses an existing box or starts a new mp4a one.
 */
using GarriTor.MP4Toolkit;

namespace Support
{
    internal sealed class Mp4AudioSampleEntry : AudioSampleEntry
    {
        public Mp4AudioSampleEntry(Box box) : base(box)
        {}

        public Mp4AudioSampleEntry() : base(BoxType.mp4a)
        {}
    }
}
