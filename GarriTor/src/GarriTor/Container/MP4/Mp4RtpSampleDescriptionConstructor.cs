/*
 * Reads a constructor entry that points into a sample description: 15 bytes in fixed order, ending
 * with a reserved word. The fields are kept after parsing, but building a payload from this entry
 * throws NotSupportedException.
 */
using GarriTor.Helpers;

using System;

namespace GarriTor.Container.MP4
{
    public class Mp4RtpSampleDescriptionConstructor : Mp4RtpConstructor
    {
        public Mp4RtpSampleDescriptionConstructor(MP4StreamReader reader) : base(reader, Mp4RtpConstructorType.SampleDescriptionConstructor)
        {

        }

        public byte     TrackRefIndex           { get; set; }
        public ushort   Length                  { get; set; }
        public uint     SampleDescriptionIndex  { get; set; }
        public uint     SampleDescriptionOffset { get; set; }
        uint            Reserved                { get; set; }

        public override bool Parse() {
            TrackRefIndex           = reader.ReadByte();
            Length                  = reader.ReadUShort();
            SampleDescriptionIndex  = reader.ReadUnsignedInt32();
            SampleDescriptionOffset = reader.ReadUnsignedInt32();
            // Reading the reserved word keeps the reader aligned on the start of the next
            // constructor entry.
            Reserved                = reader.ReadUnsignedInt32();

            return true;
        }

        public override OffsetBuffer<byte> ConstructPayload(Mp4Track referenceTrack, OffsetBuffer<byte> payloadBuffer) {
            throw new NotSupportedException();
        }
    }
}
