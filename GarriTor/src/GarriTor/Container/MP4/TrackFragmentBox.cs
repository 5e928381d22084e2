/*
 * Box wrapper for traf, made empty with its type code or from an already parsed box, adding no
 * fields.
 */
using System.ComponentModel.Composition;

namespace GarriTor.Container.MP4
{
    public class TrackFragmentBox : Box
    {
        
        public TrackFragmentBox()
            : base(BoxType.traf)
        { }

        public TrackFragmentBox(Box box)
            : base(box)
        {
        }
    }
}
