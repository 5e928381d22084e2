/*
 * Holds no state; its constructor takes a reader and a descriptor element but reads nothing from
 * either.
 */
using System.IO;
using System.Runtime.CompilerServices;

namespace GarriTor.Container.AVI
{
    internal class RiffIndex1Record
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RiffIndex1Record(BinaryReader reader, RiffElement descriptorElement)
        {
        }
    }
}
