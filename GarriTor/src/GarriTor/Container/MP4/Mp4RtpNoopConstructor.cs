using System.Linq;
using GarriTor.Helpers;

namespace GarriTor.Container.MP4
{
    public class Mp4RtpNoopConstructor : Mp4RtpConstructor
    {
        public Mp4RtpNoopConstructor(MP4StreamReader reader) : base(reader, Mp4RtpConstructorType.NoopConstructor)
        {
            // Defaults to 15 zero bytes so ConstructPayload works without Parse.
            Pad = new byte[15];
        }

        public override bool Parse()
        {
            // Consumes the rest of the 16-byte entry; a no-op adds nothing to the payload.
            Pad = reader.ReadByteBuffer(15);
            return true;
        }

        private byte[] Pad;

        public override OffsetBuffer<byte> ConstructPayload(Mp4Track referenceTrack, OffsetBuffer<byte> payloadBuffer)
        {
            return payloadBuffer;
        }

    }
}
