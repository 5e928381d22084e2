/*
 * Reads and writes an audio sample entry. The reading constructor takes the audio fields from the
 * box reader after the base class has read its header, and WriteBox writes the audio fields, which
 * the base writer then prefixes with that header.
 */
using System;

namespace GarriTor.MP4Toolkit
{
    public class AudioSampleEntry : SampleEntry
    {
        public QtSoundDescriptionV1 QtSoundDescV1;
        public UInt16 ChannelCount = 2;
        public UInt16 SampleSize = 16;
        public UInt16 QtVersion;
        public UInt16 QtRevision;
        public string QtVendor;
        public Int16 QtCompressionID;
        public UInt16 QtPacketSize;
        public UInt32 SampleRate;

        public AudioSampleEntry(Box box)
            : base(box)
        {
            // Field order must match the stream: version, revision, a four-byte vendor code,
            // channel count, sample size, compression ID, packet size, then rate.
            QtVersion = this.reader.ReadUShort();
            QtRevision = this.reader.ReadUShort();
            uint i = this.reader.ReadUint();
            QtVendor = Utility.CreateStringFromTypeValue(i);

            ChannelCount = this.reader.ReadUShort();
            SampleSize = this.reader.ReadUShort();
            QtCompressionID = this.reader.ReadShort();
            QtPacketSize = this.reader.ReadUShort();
            // The rate is stored as 16.16 fixed point, and shifting keeps only the integer part,
            // e.g. 0xAC440000 >> 16 = 44100.
            SampleRate = reader.ReadUint() >> 16;
            if (QtCompressionID == -2) //Signaling Version 1
            {
                // Only in this case are four more uints read; for any other ID, QtSoundDescV1
                // stays null.
                QtSoundDescV1 = new QtSoundDescriptionV1();
                QtSoundDescV1.SamplesPerPacket = this.reader.ReadUint();
                QtSoundDescV1.BytesPerPacket = this.reader.ReadUint();
                QtSoundDescV1.BytesPerFrame = this.reader.ReadUint();
                QtSoundDescV1.BytesPerSample = this.reader.ReadUint();
            }
        }

        public AudioSampleEntry(BoxType boxType)
            : base(boxType)
        {
        }

        /// <summary>
        /// Writes zeros where the version, revision, vendor, compression ID and packet size were
        /// read, and writes the rate as its integer shifted left by 16.
        /// </summary>
        public override MP4StreamWriter WriteBox(MP4StreamWriter hostWriter)
        {
            MP4StreamWriter boxWriter = new MP4StreamWriter();
            boxWriter.FillUint(2, 0);
            boxWriter.WriteUShort(this.ChannelCount);
            boxWriter.WriteUShort(this.SampleSize);
            boxWriter.FillUShort(1, 0);
            boxWriter.FillUShort(1, 0);
            boxWriter.WriteUint(SampleRate << 16);
            boxWriter.ReadFrom(hostWriter);
            return base.WriteBox(boxWriter);
        }

        internal sealed class AudioSampleExtension
        {
            internal uint FirstValue;
            internal uint SecondValue;
            internal uint ThirdValue;

            internal AudioSampleExtension()
            {
            }
        }
    }
}
