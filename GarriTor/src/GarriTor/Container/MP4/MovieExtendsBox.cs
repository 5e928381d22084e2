/*
 * Box wrapper for the mvex type, built either from an already parsed box or fresh from its type
 * code, with no fields of its own.
 */
using System.ComponentModel.Composition;

namespace GarriTor.Container.MP4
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
