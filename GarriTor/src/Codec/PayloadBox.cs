/*
 * Full box whose remaining body is kept as a raw byte array and written back unchanged.
 */
using GarriTor.MP4Toolkit;

namespace Codec
{
    internal sealed class PayloadBox : FullBox
    {
        public byte[] Payload;

        public PayloadBox(Box a) : base(a)
        {
            ReadDebugData();
            // e_ sets how many bytes are taken. The debug read and verify calls bracket this read.
            Payload = cia.ReadBuffer(e_);
            VerifyDebugData();
        }

        public override MP4StreamWriter WriteBox(MP4StreamWriter a)
        {
            var b = new MP4StreamWriter();
            // A null payload writes no body bytes instead of failing.
            if (Payload != null)
            {
                b.WriteBuffer(Payload);
            }
            b.ReadFrom(a);
            return base.WriteBox(b);
        }
    }
}
