/*
 * Keeps a plain box's whole body, sized by SizeWithoutHeader, as raw bytes and writes those same
 * bytes back.
 */
using GarriTor.MP4Toolkit;

namespace Codec
{
    internal sealed class RawDataBox : Box
    {
        public byte[] Data;

        public RawDataBox(Box a) : base(a)
        {
            Data = cia.ReadBuffer(SizeWithoutHeader);
        }

        public override MP4StreamWriter WriteBox(MP4StreamWriter a)
        {
            var b = new MP4StreamWriter();
            // When Data is null, no body bytes of its own are written.
            if (Data != null)
            {
                b.WriteBuffer(Data);
            }
            b.ReadFrom(a);
            return base.WriteBox(b);
        }
    }
}
