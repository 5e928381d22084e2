/*
 * Visual sample entry for avc1 boxes, built from a read header or from a given box type; Parse
 * defers to the base parse and then verifies debug data under the avc1 tag.
 */
namespace GarriTor.Container.MP4
{
    using GarriTor.Helpers;
    using GarriTor.Container.MP4;
    using GarriTor.Container;
    using GarriTor.ElementaryStream;

    public class AVC1VisualSampleEntry : VisualSampleEntry
    {
        public AVC1VisualSampleEntry(Box box)
            : base(box)
        {
        }

        public AVC1VisualSampleEntry(BoxType boxtype)
            : base(boxtype)
        {
        }

        public override bool Parse()
        {
            bool result = base.Parse();
            VerifyDebugData("avc1");
            return result;
        }
    }
}
