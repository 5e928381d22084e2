/*
 * Audio sample entry type that adds nothing to AudioSampleEntry's parsing of the box.
 */
namespace GarriTor.MP4Toolkit
{
    public class MP3AudioSampleEntry : AudioSampleEntry
    {
        public MP3AudioSampleEntry(Box box) : base(box)
        {}
    }
}
