/*
 * Defines an HEVC visual sample entry whose box type is chosen by the caller. It adds a debug
 * check after the base parse.
 */
namespace GarriTor.Container.MP4
{
    public class HevcVisualSampleEntry : VisualSampleEntry
    {
        public HevcVisualSampleEntry(Box box) : base(box)
        {
        }

        public HevcVisualSampleEntry(BoxType boxtype) : base(boxtype)
        {
        }

        public override bool Parse()
        {
            bool ret = base.Parse();
            VerifyDebugData($"Parsed HevcConcreateVisualSampleEntry");
            return ret;
        }
    }
}
