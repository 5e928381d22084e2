/*
 * Reads and writes a damr box holding a four-character vendor code, a decoder version, a mode set,
 * a mode change period and frames per sample. The parsing constructor reads these fields in the
 * same order that WriteBox writes them, and ContentSize counts their bytes.
 */
namespace GarriTor.Container.MP4
{
    using GarriTor.Helpers;
    using GarriTor.Container.MP4;
    using GarriTor.Container;
    using GarriTor.ElementaryStream;

    internal class AMRDecoderSpecificInfoBox : Box
    {
        public byte DecoderVersion;

        public byte FramesPerSample;

        public byte ModeChangePeriod;

        public ushort ModeSet;

        public string Vendor;

        public AMRDecoderSpecificInfoBox(Box box)
            : base(box)
        {
            // These defaults are replaced at once by the values read below.
            FramesPerSample = 1;
            ModeSet = 33279;
            Vendor = "acam";

            uint num = streamReader.ReadUnsignedInt32();
            Vendor = Utility.CreateStringFromTypeValue(num);
            DecoderVersion = streamReader.ReadByte();
            ModeSet = streamReader.ReadUShort();
            ModeChangePeriod = streamReader.ReadByte();
            FramesPerSample = streamReader.ReadByte();
        }

        public AMRDecoderSpecificInfoBox()
            : base(BoxType.damr)
        {
            FramesPerSample = 1;
            ModeSet = 33279;
            Vendor = "acam";
        }

        public override long ContentSize
        {
            get
            {
                // Adds 9 bytes: 4 for the vendor, 1 for the version, 2 for the mode set, 1 for the
                // period and 1 for frames per sample.
                return base.ContentSize + 4 + 1 + 2 + 1 + 1;
            }
        }

        protected override void WriteBox()
        {
            base.WriteBox();
            // The write order must match the read order in the parsing constructor, so that a
            // parsed box writes back in the same layout.
            streamWriter.WriteString(Vendor, 4);
            streamWriter.WriteByte(DecoderVersion);
            streamWriter.WriteUShort(ModeSet);
            streamWriter.WriteByte(ModeChangePeriod);
            streamWriter.WriteByte(FramesPerSample);
        }
    }
}
