/*
 * Box wrapper for tfad, made empty with its type code or from an already parsed box, and carrying
 * no payload fields of its own.
 */
using System.ComponentModel.Composition;

namespace GarriTor.Container.MP4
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
