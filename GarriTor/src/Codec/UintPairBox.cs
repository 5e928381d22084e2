/*
 * Full box whose body is two unsigned 32-bit integers, read in order; it has no writer override.
 */
using GarriTor.MP4Toolkit;

namespace Codec
{
    internal sealed class UintPairBox : FullBox
    {
        public uint FirstValue;
        public uint SecondValue;

        public UintPairBox(Box a) : base(a)
        {
            FirstValue = cia.ReadUint();
            SecondValue = cia.ReadUint();
        }
    }
}
