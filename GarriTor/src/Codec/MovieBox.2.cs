/*
 * The 'moov' container box, created empty or from an already read box; it adds no fields.
 */
using GarriTor.MP4Toolkit;

namespace Codec
{
    /// <summary>Box 'moov'</summary>
    internal sealed class MovieBox : Box
    {
        public MovieBox() : base(BoxType.moov)
        {}

        public MovieBox(Box a) : base(a)
        {
        }
    }
}
