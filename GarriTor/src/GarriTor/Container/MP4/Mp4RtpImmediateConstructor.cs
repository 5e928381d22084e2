/*
 * Parses an immediate RTP constructor, whose bytes are stored inside the entry itself, and appends
 * them unchanged to the payload being built.
 */
using System.Linq;
using GarriTor.Helpers;

namespace GarriTor.Container.MP4
{
    public class Mp4RtpImmediateConstructor : Mp4RtpConstructor
    {

        public Mp4RtpImmediateConstructor(MP4StreamReader reader) : base(reader, Mp4RtpConstructorType.ImmediateConstructor)
        {
        }

        public byte Count { get; set; }

        public byte[] Data { get; set; }

        public byte[] Pad { get; set; }

        public override bool Parse()
        {
            Count = reader.ReadByte();
            Data = reader.ReadByteBuffer(Count);
            // Together with the type and count bytes this keeps the entry at 16 bytes: with Count
            // 5, 9 padding bytes follow; with Count 14 or more, none are read.
            if (Count < 14)
                Pad = reader.ReadByteBuffer(14 - Count);
            return true;
        }

        public override OffsetBuffer<byte> ConstructPayload(Mp4Track referenceTrack, OffsetBuffer<byte> payloadBuffer)
        {
            return payloadBuffer.Append(Data);
        }
    }
}
