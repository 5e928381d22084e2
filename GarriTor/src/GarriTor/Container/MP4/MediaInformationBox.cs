/*
 * Container box with no fields of its own, created either from a read header or empty with box
 * type minf.
 */
using System.Runtime.CompilerServices;

namespace GarriTor.Container.MP4
{
    public class MediaInformationBox : Box
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MediaInformationBox(Box box) : base(box)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MediaInformationBox() : base(BoxType.minf)
        {
        }
    }
}
