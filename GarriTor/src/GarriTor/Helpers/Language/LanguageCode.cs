using System;

namespace GarriTor.Helpers.Language
{
    public class LanguageCode
    {
        public string Code2;
        public string Code3;
        public string EnglishName;
        public UInt16 Code15Bit;
        public Language Language;

        /// <summary>
        /// A code3 shorter than three characters (the empty codes of a language without one) packs
        /// its missing letters as 0.
        /// </summary>
        public LanguageCode(string code2, string code3, string englishName, Language language)
        {
            string letters = code3.PadRight(3, (char)0x60);
            byte bval1 = (byte)char.ToLowerInvariant(letters[0]);
            byte bval2 = (byte)char.ToLowerInvariant(letters[1]);
            byte bval3 = (byte)char.ToLowerInvariant(letters[2]);

            // The MP4 mdhd packing (ISO/IEC 14496-12): each lower-case letter minus 0x60 gives 5 bits,
            // so a to z map to 1 to 26, e.g. "ENG" gives (5<<10)|(14<<5)|7 = 5575. Other characters
            // can spill outside their 5 bits.
            int val = ((bval1 - 0x60) << 10) |
                      ((bval2 - 0x60) << 5) |
                      ((bval3 - 0x60));

            this.Code15Bit = (ushort)val;
            this.Code2 = code2;
            this.Code3 = code3;
            this.EnglishName = englishName;
            this.Language = language;
        }
    }
}
