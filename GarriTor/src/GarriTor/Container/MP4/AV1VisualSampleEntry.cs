/*
 * Visual sample entry for av01 boxes; Parse runs the base parse, then checks debug data under the
 * av01 tag and returns the base result.
 */
using GarriTor.Helpers;

namespace GarriTor.Container.MP4
{
    public class AV1VisualSampleEntry : VisualSampleEntry
    {
        public AV1VisualSampleEntry(Box box)
            : base(box)
        {
        }

        public AV1VisualSampleEntry(BoxType boxtype)
            : base(boxtype)
        {
        }

        public override bool Parse()
        {
            bool result = base.Parse();
            VerifyDebugData("av01");
            return result;
        }
    }
}
