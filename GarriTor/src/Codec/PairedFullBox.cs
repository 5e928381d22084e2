/*
 * Full box whose body is two uint values, read in order after the base header into FirstValue and
 * SecondValue.
 */
using GarriTor.MP4Toolkit;

namespace Codec
{
    internal sealed class PairedFullBox : FullBox
    {
        public uint FirstValue;
        public uint SecondValue;
        public PairedFullBox(Box contents)
          : base(contents)
        {
            FirstValue = this.clt.ReadUint();
            SecondValue = this.clt.ReadUint();
        }
    }
}
