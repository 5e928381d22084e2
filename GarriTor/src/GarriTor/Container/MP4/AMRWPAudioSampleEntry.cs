/*
 * Audio sample entry of type sawp; one constructor parses it from a read box header, the other
 * starts an empty one for writing.
 */
namespace GarriTor.Container.MP4
{
    using GarriTor.Helpers;
    using GarriTor.Container.MP4;
    using GarriTor.Container;
    using GarriTor.ElementaryStream;

    internal class AMRWPAudioSampleEntry : AudioSampleEntry
    {
        public AMRWPAudioSampleEntry(Box box)
            : base(box)
        {
        }

        public AMRWPAudioSampleEntry()
            : base(BoxType.sawp)
        {
        }
    }
}
