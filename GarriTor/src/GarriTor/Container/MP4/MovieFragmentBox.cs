/*
 * Box wrapper for moof, made empty with its type code or from an already parsed box, adding no
 * fields.
 */
using System.ComponentModel.Composition;

namespace GarriTor.Container.MP4
{
    public class MovieFragmentBox : Box
    {
        public MovieFragmentBox()
            : base(BoxType.moof)
        { }

        public MovieFragmentBox(Box box)
            : base(box)
        {
        }
    }
}
