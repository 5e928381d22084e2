/*
 * Base class for MPEG-2 TS syntax elements read from a shared BitStreamReader. The constructor
 * requires a non-null reader and records its position at that moment, so subclasses can measure
 * how far their own Parse has advanced. It also provides a reader for 33-bit timestamps split into
 * three marker-separated parts.
 */
namespace GarriTor.Container.Mpeg2Ts
{
    using System.Runtime.CompilerServices;
    using GarriTor.Decoder;
    using GarriTor.Helpers;

    public abstract class Bitstreamable
    {
        /// <summary>
        /// Reader position when this element was constructed; GetPositionDelta measures progress
        /// from it.
        /// </summary>
        protected readonly long bitStreamStartPosition;

        protected BitStreamReader bs;
        protected Mpeg2TsReaderStruct tsStruct;

        public abstract void Parse();

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Bitstreamable(BitStreamReader bs, Mpeg2TsReaderStruct tsStruct)
        {
            Precondition.Evaluate(bs != null, "null bitstream reference");

            this.bitStreamStartPosition = bs.Position;

            this.bs = bs;
            this.tsStruct = tsStruct;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected long GetPositionDelta()
        {
            return this.bs.Position - this.bitStreamStartPosition;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected long GetPositionDeltaRelativeTo(long position)
        {
            return this.bs.Position - position;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected long ReadMarkered_33_bit_Value(string name)
        {
            var val1 = this.bs.NextBits(3);

            Precondition.Evaluate(this.bs.NextBit(), "bad data: " + name + " first marker");
            var val2 = this.bs.NextBits(15);

            Precondition.Evaluate(this.bs.NextBit(), "bad data: " + name + " first marker");
            var val3 = this.bs.NextBits(15);

            Precondition.Evaluate(this.bs.NextBit(), "bad data: " + name + " first marker");

            return (val1 << 30) | (val2 << 15) | val3;
        }
    }
}
