using System;
using System.Collections.Generic;

namespace GarriTor.MP4Toolkit
{
    /// <summary>
    /// The Segment Type box provides a compatible brands list for segments. 
    /// Each segment of a stream, starting with an 'moof' must start with a 'styp' box which is defined as follows:
    /// It resembles a file type box except it occurs in a segment rather than a file
    /// A 'styp' box with the same parameters could occur preceding each 'moof' at the start of a segment
    ///  The 'styp' box shall be one of the following types:
    /// 'msdh', 'msix', 'sims', 'msdh', 'msix', 'sims'
    /// </summary>
    public class SegmentTypeBox : Box
    {
        /// <summary>
        /// Defaults apply only to boxes built by the parameterless constructor; parsing replaces
        /// them.
        /// </summary>
        public string Major_Brand = "sims";
        public uint   Minor_Version = 1;
        public List<string> Compatible_Brands = new List<string>();
        public SegmentTypeBox():base(BoxType.styp)
        {
        }
        public SegmentTypeBox(Box box) : base(box)
        { 
            Major_Brand = "sims";
            Minor_Version = 1;
            Compatible_Brands = new List<string>();
            Major_Brand = reader.ReadString(4);
            Minor_Version = reader.ReadUint();
            // Header content beyond brand and minor version is a list of four-byte brands; 16
            // bytes of content gives two brands.
            int NumberOfCompatibleBrands = (int)(this.SizeWithoutHeader - 8) / 4;
            // With fewer than 8 content bytes the count is zero or negative and no brands are
            // read.
            if (NumberOfCompatibleBrands > 0)
            {
                for (int i = 0; i < NumberOfCompatibleBrands; i++)
                {
                    Compatible_Brands.Add(reader.ReadString(4));
                }
            }
        }

        /// <summary>
        /// Field order matches the reading constructor: major brand, minor version, then each brand
        /// in four bytes.
        /// </summary>
        public override MP4StreamWriter WriteBox(MP4StreamWriter hostWriter)
        {
            MP4StreamWriter BoxContentWriter = new MP4StreamWriter();
            BoxContentWriter.WriteString(Major_Brand, 4);//Always
            BoxContentWriter.WriteUint(Minor_Version);//Always
            foreach (string item in Compatible_Brands)
            {
                BoxContentWriter.WriteString(item, 4);//Always
            }
            BoxContentWriter.ReadFrom(hostWriter);
            return base.WriteBox(BoxContentWriter);
        }
        public override bool Parse()
        {
            // Always reports success because the constructor has already read all fields.
            return true;//do not need to parse staticly
        }

        internal sealed class BrandState
        {
            internal FragmentConfig Config;
            internal global::Support.MovieBox Layout;
        }
    }
}
