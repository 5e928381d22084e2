/*
 * Wraps a parsed Box and reads no fields of its own.
 */
namespace GarriTor.MP4Toolkit
{
    public class MovieFragmentRandomAccessBox : Box
    {
        public MovieFragmentRandomAccessBox(Box box)
            : base(box)
        {

        }
    }
}
