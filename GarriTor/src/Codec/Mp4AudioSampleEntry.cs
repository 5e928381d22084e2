/*
 * Audio sample entry of type mp4a, created new or from a parsed box, with all behaviour inherited.
 */
using GarriTor.MP4Toolkit;

namespace Codec
{
    internal sealed class Mp4AudioSampleEntry : AudioSampleEntry
    {
        public Mp4AudioSampleEntry(Box contents) : base(contents)
        {
        }
        public Mp4AudioSampleEntry() : base(BoxType.mp4a)
        {
        }
    }
}
