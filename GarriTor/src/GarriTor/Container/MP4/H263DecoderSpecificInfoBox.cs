/*
 * Reads and writes an H.263 decoder-specific info box with a fixed 7-byte payload: a
 * four-character vendor code, then one byte each for decoder version, level and profile. A new box
 * starts with the vendor FFMP. A read box replaces it with the vendor converted from its 32-bit
 * value.
 */
namespace GarriTor.Container.MP4
{
    public class H263DecoderSpecificInfoBox : Box
    {
        public byte DecoderVersion;
        public byte Level;
        public byte Profile;
        public string Vendor;

        public H263DecoderSpecificInfoBox(Box box) : base(box)
        {
            Vendor = "FFMP";
            // The vendor is read as a 32-bit number and turned into text, while WriteBox writes it
            // back as a 4-character string.
            uint iv = streamReader.ReadUnsignedInt32();
            Vendor = Utility.CreateStringFromTypeValue(iv);
            DecoderVersion = streamReader.ReadByte();
            Level = streamReader.ReadByte();
            Profile = streamReader.ReadByte();
        }

        public H263DecoderSpecificInfoBox() : base(BoxType.d263)
        {
            Vendor = "FFMP";
        }

        public override long ContentSize { get { return 7; } }

        protected override void WriteBox()
        {
            base.WriteBox();
            streamWriter.WriteString(Vendor, 4);
            streamWriter.WriteByte(DecoderVersion);
            streamWriter.WriteByte(Level);
            streamWriter.WriteByte(Profile);
        }
    }
}
