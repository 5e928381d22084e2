/*
 * Reads and writes the file type box. This holds a four-character major brand, a 32-bit minor
 * version and a list of four-character compatible brands. Both constructors start from the
 * defaults mp42 and version 1, and the reading constructor then replaces the first two from the
 * stream. The brand count is not stored in the file, so reading infers it from the box size, and
 * ContentSize recomputes it as 8 plus 4 per brand.
 */
using System.Collections.Generic;

namespace GarriTor.Container.MP4
{
    public class FileTypeBox : Box
    {
        public List<string> Compatible_Brands;
        public string Major_Brand;
        public uint Minor_Version;

        public FileTypeBox() : base(BoxType.ftyp)
        {
            Compatible_Brands = new List<string>();
            Major_Brand = "mp42";
            Minor_Version = 1;
        }

        public FileTypeBox(Box box) : base(box)
        {
            Compatible_Brands = new List<string>();
            Major_Brand = "mp42";
            Minor_Version = 1;

            Major_Brand = streamReader.ReadString(4);
            Minor_Version = streamReader.ReadUnsignedInt32();

            //minimum size for content is 8. if anything left, then read it
            int cnt = (int)(SizeExcludingHeader - 8) / 4;
            if (cnt > 0)
            {
                for (int i = 0; i < cnt; i++)
                    Compatible_Brands.Add(streamReader.ReadString(4));
            }
        }

        public override long ContentSize { get { return 8 + Compatible_Brands.Count*4; } }

        protected override void WriteBox()
        {
            base.WriteBox();
            streamWriter.WriteString(Major_Brand, 4);
            streamWriter.WriteUnsignedInt32(Minor_Version);
            foreach (string brand in Compatible_Brands)
            {
                streamWriter.WriteString(brand, 4);
            }
        }

        /// <summary>
        /// All fields are already read in the constructor, so no further parsing is needed.
        /// </summary>
        public override bool Parse()
        {
            return true;
        }
    }
}
