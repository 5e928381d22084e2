/*
 * Box wrapper that can only be built from an already parsed box and adds no fields.
 */
using System.ComponentModel.Composition;

namespace GarriTor.Container.MP4
{
    public class MovieFragmentRandomAccessBox : Box
    {
        public MovieFragmentRandomAccessBox(Box box)
            : base(box)
        {
        }
    }
}
