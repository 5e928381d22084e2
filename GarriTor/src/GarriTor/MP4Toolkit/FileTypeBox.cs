/*
 * Reads and writes the file type box: a four-character major brand, a 32-bit minor version, and a
 * list of four-character compatible brands that fills the rest of the body. The box stores no
 * count for the brands, so it is derived from the body size.
 */
using System.Collections.Generic;

namespace GarriTor.MP4Toolkit
{
    //§4.3.1 File Type Compatibility Box 4CC: 'ftyp' ISO/IEC 14496-12:2004(E)
    public class FileTypeBox : Box
    {
        public string Major_Brand = "mp42";
        public uint Minor_Version = 0x01;
        public List<string> Compatible_Brands = new List<string>();

        public FileTypeBox()
            : base(BoxType.ftyp)
        {
        }

        public FileTypeBox(Box box)
            : base(box)
        {
            Major_Brand = "mp42";
            Minor_Version = 0x01;
            Compatible_Brands = new List<string>();

            Major_Brand = reader.ReadString(4);
            Minor_Version = reader.ReadUint();

            // The 8 subtracted bytes are the major brand and minor version; a 24-byte body gives
            // (24 - 8) / 4 = 4 brands, and any remainder under 4 bytes is left unread.
            int _CompatibleCount =
                (int)(SizeWithoutHeader - 8) / 4;
            if (_CompatibleCount > 0)
            {
                for (int i = 0; i < _CompatibleCount; i++)
                {
                    Compatible_Brands.Add(reader.ReadString(4));
                }
            }
        }

        public override MP4StreamWriter WriteBox(MP4StreamWriter hostWriter)
        {
            MP4StreamWriter writer = new MP4StreamWriter();

            writer.WriteString(Major_Brand, 4);
            writer.WriteUint(Minor_Version);
            foreach (var item in Compatible_Brands)
            {
                writer.WriteString(item, 4);
            }

            writer.ReadFrom(hostWriter);

            return base.WriteBox(writer);
        }

        public override bool Parse()
        {
            // Reports success without reading anything more, since the constructor has already
            // read every field.
            return true;
        }
    }
}
