/*
 * Box of type mvex, built from a parsed Box or empty for writing.
 */
namespace GarriTor.MP4Toolkit
{
    public class MovieExtendsBox : Box
    {
        public MovieExtendsBox(Box box)
            : base(box)
        {

        }

        public MovieExtendsBox()
            : base(BoxType.mvex)
        {

        }
    }
}
