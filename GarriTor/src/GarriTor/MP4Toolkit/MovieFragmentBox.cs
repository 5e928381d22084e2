/*
 * Wraps a parsed Box and adds no fields of its own.
 */
namespace GarriTor.MP4Toolkit
{
    public class MovieFragmentBox : Box
    {
        public MovieFragmentBox(Box box)
            : base(box)
        {

        }
    }
}
