/*
 * Reads and writes a segment type box: a major brand, a minor version and a list of four-character
 * compatible brands. The reading constructor consumes all the content itself, so Parse has nothing
 * left to do.
 */
using System.Collections.Generic;

namespace GarriTor.Container.MP4
{
    public class SegmentTypeBox : Box
    {
        public List<string> Compatible_Brands;
        public string Major_Brand;
        public uint Minor_Version;

        public SegmentTypeBox() : base(BoxType.styp)
        {
            Compatible_Brands = new List<string>();
            Major_Brand = "iso6";
            Minor_Version = 1;
        }

        public SegmentTypeBox(Box box) : base(box)
        {
            Compatible_Brands = new List<string>();
            Major_Brand = "iso6";
            Minor_Version = 1;
            Major_Brand = streamReader.ReadString(4);
            Minor_Version = streamReader.ReadUnsignedInt32();
            // Whatever follows the first 8 bytes is brands, 4 bytes each; e.g. 16 bytes of content
            // give 2 brands, and a trailing partial brand is dropped.
            var numCompat = ((int) (this.SizeExcludingHeader - 8))/4;

            if (numCompat > 0)
            {
                for (var i = 0; i < numCompat; i++)
                {
                    Compatible_Brands.Add(streamReader.ReadString(4));
                }
            }
        }

        public override long ContentSize
        {
            get
            {
                // 4 bytes for the major brand, 4 for the minor version, then 4 per compatible
                // brand.
                return 8 + Compatible_Brands.Count*4;
            }
        }

        protected override void WriteBox()
        {
            base.WriteBox();
            streamWriter.WriteString(Major_Brand, 4);
            streamWriter.WriteUnsignedInt32(Minor_Version);
            foreach (var item in Compatible_Brands)
            {
                streamWriter.WriteString(item, 4);
            }
        }

        public override bool Parse()
        {
            return true;
        }
    }
}
