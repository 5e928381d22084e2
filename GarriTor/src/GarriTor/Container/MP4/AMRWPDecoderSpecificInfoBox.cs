/*
 * Reads and writes a dawp box holding a four-character vendor code and a one-byte decoder version,
 * using the same field order for reading and writing.
 */
namespace GarriTor.Container.MP4
{
    using GarriTor.Helpers;
    using GarriTor.Container.MP4;
    using GarriTor.Container;
    using GarriTor.ElementaryStream;

    public class AMRWPDecoderSpecificInfoBox : Box
    {
        public byte DecoderVersion;

        public string Vendor;

        public AMRWPDecoderSpecificInfoBox(Box box)
            : base(box)
        {
            // These defaults are overwritten by the reads below.
            DecoderVersion = 1;
            Vendor = "acam";

            uint num = streamReader.ReadUnsignedInt32();
            Vendor = Utility.CreateStringFromTypeValue(num);
            DecoderVersion = streamReader.ReadByte();
        }

        public AMRWPDecoderSpecificInfoBox()
            : base(BoxType.dawp)
        {
            DecoderVersion = 1;
            Vendor = "acam";
        }

        public override long ContentSize
        {
            get
            {
                // Adds 5 bytes beyond the base content: 4 for the vendor and 1 for the version.
                return base.ContentSize + 4 + 1;
            }
        }

        protected override void WriteBox()
        {
            base.WriteBox();
            streamWriter.WriteString(Vendor, 4);
            streamWriter.WriteByte(DecoderVersion);
        }
    }
}
