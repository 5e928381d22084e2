/*
 * Sample entry for MP4 visual streams. The parameterless constructor tags it with the mp4v type.
 */
namespace GarriTor.MP4Toolkit
{
    public class MP4VisualSampleEntry : VisualSampleEntry
    {
        public MP4VisualSampleEntry(Box box) : base(box)
        {

        }

        public MP4VisualSampleEntry() : base(BoxType.mp4v)
        {

        }
    }
}
