/*
 * Wraps a parsed Box and adds no fields of its own.
 */
namespace GarriTor.MP4Toolkit
{
    public class TrackFragmentBox : Box
    {
        public TrackFragmentBox(Box box)
            : base(box)
        {

        }
    }
}
