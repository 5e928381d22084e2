/*
 * Box of type tfad with no fields, built from a parsed Box or empty for writing.
 */
namespace GarriTor.MP4Toolkit
{
    public class TrackFragmentAdjustmentBox : Box
    {
        public TrackFragmentAdjustmentBox(Box box)
            : base(box)
        {

        }

        public TrackFragmentAdjustmentBox()
            : base(BoxType.tfad)
        {

        }
    }
}
