/*
 * Reads and writes the shared fields of an audio sample entry: version, revision, vendor, channel
 * count, sample size, compression id, packet size and a fixed-point sample rate. A version 1 entry
 * adds four 32-bit sound-description values, which ContentSize counts and WriteBox writes.
 */
namespace GarriTor.Container.MP4
{
    using GarriTor.Container;
    using GarriTor.Container.MP4;
    using GarriTor.Helpers;

    public class AudioSampleEntry : SampleEntry
    {
        public ushort ChannelCount;

        public short QtCompressionID;

        public ushort QtPacketSize;

        public ushort QtRevision;

        public QtSoundDescriptionV1 QtSoundDescV1;

        public string QtVendor;

        public ushort QtVersion;

        public uint SampleRate;

        public ushort SampleSize;

        public AudioSampleEntry(Box box)
            : base(box)
        {
            // The defaults of 2 channels and 16-bit samples remain when the reads below are
            // skipped.
            this.ChannelCount = 2;
            this.SampleSize = 0x10;
            // Under a DecompressionParamBox parent, none of the fields below are read.
            if (this.Parent is DecompressionParamBox)
            {
                return;
            }
            this.QtVersion = this.streamReader.ReadUShort();
            this.QtRevision = this.streamReader.ReadUShort();
            uint num = this.streamReader.ReadUnsignedInt32();
            this.QtVendor = Utility.CreateStringFromTypeValue(num);
            this.ChannelCount = this.streamReader.ReadUShort();
            this.SampleSize = this.streamReader.ReadUShort();
            this.QtCompressionID = this.streamReader.ReadShort();
            this.QtPacketSize = this.streamReader.ReadUShort();
            // The rate is stored as 16.16 fixed point, so shifting right keeps the integer part;
            // for example, 0xAC440000 gives 44100.
            this.SampleRate = this.streamReader.ReadUnsignedInt32() >> 0x10;
            // Only version 1 carries the extra block; for any other version QtSoundDescV1 is left
            // unset.
            if (this.QtVersion == 1)
            {
                this.QtSoundDescV1 = new QtSoundDescriptionV1
                {
                    SamplesPerPacket = this.streamReader.ReadUnsignedInt32(),
                    BytesPerPacket = this.streamReader.ReadUnsignedInt32(),
                    BytesPerFrame = this.streamReader.ReadUnsignedInt32(),
                    BytesPerSample = this.streamReader.ReadUnsignedInt32()
                };
            }
        }

        public AudioSampleEntry(BoxType boxType)
            : base(boxType)
        {
            this.ChannelCount = 2;
            this.SampleSize = 0x10;
        }

        public override long ContentSize
        {
            get
            {
                // 8 bytes for version, revision and vendor, 2 each for channels, sample size,
                // compression id and packet size, and 4 for the rate give 20 bytes, or 36 with
                // version 1.
                long contentSize = base.ContentSize + 8L + 2L + 2L + 2L + 2L + 4L;
                if (this.QtVersion == 1)
                {
                    contentSize += 0x10L;
                }
                return contentSize;
            }
        }

        protected override void WriteBox()
        {
            base.WriteBox();
            // The version is written back; revision and vendor are written as zeros, so those
            // parsed values do not round-trip.
            this.streamWriter.WriteUShort(this.QtVersion);
            this.streamWriter.FillUShort(1, 0);
            this.streamWriter.FillUnsignedInt32(1, 0);
            this.streamWriter.WriteUShort(this.ChannelCount);
            this.streamWriter.WriteUShort(this.SampleSize);
            // The compression id and the packet size are written as zeros, not as the parsed
            // values.
            this.streamWriter.FillUShort(1, 0);
            this.streamWriter.FillUShort(1, 0);
            // Shifting left restores the 16.16 form, so 44100 is written as 0xAC440000.
            this.streamWriter.WriteUnsignedInt32(this.SampleRate << 0x10);
            if (this.QtVersion == 1)
            {
                this.streamWriter.WriteUnsignedInt32(this.QtSoundDescV1.SamplesPerPacket);
                this.streamWriter.WriteUnsignedInt32(this.QtSoundDescV1.BytesPerPacket);
                this.streamWriter.WriteUnsignedInt32(this.QtSoundDescV1.BytesPerFrame);
                this.streamWriter.WriteUnsignedInt32(this.QtSoundDescV1.BytesPerSample);
            }
        }
    }
}
