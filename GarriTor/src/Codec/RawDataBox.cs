/*
 * Keeps a box body verbatim: the constructor reads all SizeWithoutHeader bytes into Payload, and
 * WriteBox writes Payload ahead of the caller's writer contents before the base class writes the
 * box.
 */
using GarriTor.MP4Toolkit;

namespace Codec
{
    internal sealed class RawDataBox : Box
    {
        public byte[] Payload;

        public RawDataBox(Box contents)
            : base(contents)
        {
            this.Payload = this.clt.ReadBuffer(this.SizeWithoutHeader);
        }
        public override MP4StreamWriter WriteBox(MP4StreamWriter writer)
        {
            MP4StreamWriter writer2 = new MP4StreamWriter();
            // A null Payload writes nothing.
            if (Payload != null)
            {
                writer2.WriteBuffer(Payload);
            }
            writer2.ReadFrom(writer);
            return base.WriteBox(writer2);
        }
    }
}
