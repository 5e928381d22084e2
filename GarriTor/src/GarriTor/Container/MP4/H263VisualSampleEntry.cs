/*
 * Defines an H.263 visual sample entry that adds nothing to VisualSampleEntry except the s263 box
 * type for new entries.
 */
namespace GarriTor.Container.MP4
{
    public class H263VisualSampleEntry : VisualSampleEntry
    {
        public H263VisualSampleEntry(Box box) : base(box)
        {

        }

        public H263VisualSampleEntry() : base(BoxType.s263)
        {

        }
    }
}
