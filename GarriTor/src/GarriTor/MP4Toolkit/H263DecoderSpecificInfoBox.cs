/*
 * Reads and writes the d263 box's seven-byte body: a four-byte vendor code followed by decoder
 * version, level and profile, one byte each.
 */
namespace GarriTor.MP4Toolkit
{
    public class H263DecoderSpecificInfoBox : Box
    {
        public string Vendor = "";
        public byte DecoderVersion;
        public byte Level;
        public byte Profile;

        public H263DecoderSpecificInfoBox(Box box)
            : base(box)
        {
            uint _VendorValue = reader.ReadUint();
            // The vendor is read as a 32-bit value and turned into text by
            // Utility.CreateStringFromTypeValue, while WriteBox writes it back as a four-character
            // string.
            Vendor = Utility.CreateStringFromTypeValue(_VendorValue);
            DecoderVersion = reader.ReadByte();
            Level = reader.ReadByte();
            Profile = reader.ReadByte();
        }

        public H263DecoderSpecificInfoBox()
            : base(BoxType.d263)
        {
            // The default vendor has four characters, so it fills the four-byte field.
            Vendor = "Null";
        }

        public override MP4StreamWriter WriteBox(MP4StreamWriter hostWriter)
        {
            MP4StreamWriter writer = new MP4StreamWriter();

            writer.WriteString(Vendor, 4);
            writer.WriteByte(DecoderVersion);
            writer.WriteByte(Level);
            writer.WriteByte(Profile);

            writer.ReadFrom(hostWriter);

            return base.WriteBox(writer);
        }
    }
}
