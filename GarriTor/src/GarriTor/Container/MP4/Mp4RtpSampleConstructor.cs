/*
 * Builds payload bytes from a media sample. Parse reads 15 bytes in fixed order, and
 * ConstructPayload copies Length bytes from the referenced sample, starting SampleOffset bytes in,
 * and appends them to the payload built so far.
 */
using GarriTor.Helpers;

using System.IO;

namespace GarriTor.Container.MP4
{
    public class Mp4RtpSampleConstructor : Mp4RtpConstructor
    {
        public Mp4RtpSampleConstructor(MP4StreamReader reader) : base(reader, Mp4RtpConstructorType.SampleConstructor)
        {
            // These defaults of one hold only until Parse overwrites both fields from the stream.
            BytesPerBlock   = 1;
            SamplesPerBlock = 1;
        }

        public byte     TrackRefIndex   { get; set; }
        public ushort   Length          { get; set; }
        public uint     SampleNumber    { get; set; }
        public uint     SampleOffset    { get; set; }
        public ushort   BytesPerBlock   { get; set; }
        public ushort   SamplesPerBlock { get; set; }

        public override bool Parse() {
            TrackRefIndex   = reader.ReadByte();
            Length          = reader.ReadUShort();
            SampleNumber    = reader.ReadUnsignedInt32();
            SampleOffset    = reader.ReadUnsignedInt32();
            BytesPerBlock   = reader.ReadUShort();
            SamplesPerBlock = reader.ReadUShort();

            return true;
        }

        public override OffsetBuffer<byte> ConstructPayload(Mp4Track referenceTrack, OffsetBuffer<byte> payloadBuffer) {
            // Sample numbers count from one, so zero names no sample. An offset above int.MaxValue
            // could not be cast to the int buffer offset.
            if (SampleNumber == 0 || SampleOffset > int.MaxValue) {
                throw new InvalidDataException("Invalid sample reference in RTP sample constructor.");
            }

            // For example, SampleNumber 3 fetches index 2 from the track.
            MediaBuffer<byte> sample        = referenceTrack.GetSample(SampleNumber - 1);
            sample.Buffer.Offset            += (int)SampleOffset;
            OffsetBuffer<byte> constructed  = sample.Buffer.ReadBuffer(Length);

            return payloadBuffer.Append(constructed);
        }
    }
}
