/*
 * Reads one unsigned 32-bit value after the full box header into ReservedValue.
 */
using GarriTor.MP4Toolkit;

namespace Support
{
    internal sealed class ReservedUintBox : FullBox
    {
        public uint ReservedValue;

        public ReservedUintBox(Box box)
            : base(box)
        {
            ReservedValue = reader.ReadUint();
        }
    }
}
