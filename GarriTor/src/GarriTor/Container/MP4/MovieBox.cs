/*
 * Container box with no fields of its own, either parsed from a read header or created empty as
 * moov.
 */
using System.Runtime.CompilerServices;

namespace GarriTor.Container.MP4
{
    class MovieBox : Box
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MovieBox() : base(BoxType.moov)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MovieBox(Box box) : base(box)
        {
        }
    }
}
