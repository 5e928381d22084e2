/*
 * Movie ('moov') box, created empty or built from an already parsed box.
 */
using GarriTor.MP4Toolkit;

namespace Codec
{
    internal sealed class MovieBox : Box
    {
        public MovieBox() : base(BoxType.moov)
        {
        }
        public MovieBox(Box contents) : base(contents)
        {
        }
    }
}
