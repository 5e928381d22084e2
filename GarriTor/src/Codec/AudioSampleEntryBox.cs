/*
 * Represents the 'mp4a' audio sample entry, built from an already read box or created empty with
 * that type.
 */
using GarriTor.MP4Toolkit;

namespace Codec
{
    /// <summary>Box 'mp4a'</summary>
    internal sealed class AudioSampleEntryBox : AudioSampleEntry
    {
        public AudioSampleEntryBox(Box a) : base(a)
        {
        }

        public AudioSampleEntryBox() : base(BoxType.mp4a)
        {

        }
    }
}
