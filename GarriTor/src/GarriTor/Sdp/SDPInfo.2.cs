/*
 * Keeps the text of an information line as a title and writes it back with a prefix and the header
 * separator.
 */
using System.Text;
using Support;

namespace GarriTor.Sdp
{
    /// <summary>
    /// Information (i=)
    /// </summary>
    public class SDPInfo : BaseField
    {
        public SDPInfo()
        {
            FieldType = FieldTypes.Info;
        }

        /// <summary>
        /// Session title or a media stream title
        /// </summary>
        public string Title { get; set; }

        public override bool Parse(string stringToParse)
        {
            // The entire stripped line is stored as the title, spaces included. Parse never fails,
            // so any input, even empty, is accepted.
            Title = TextParser.StripTrailing(stringToParse);
            return true;
        }

        public override string ToString()
        {
            var stringBuilder = new StringBuilder(DashUriSource.DecodeValue(null, 13, 1624528789, 8));
            stringBuilder.AppendFormat(Formats.DecodeString(5, 7, 1989078118), 
                Title, TextParser.HeaderSeparator);
            return stringBuilder.ToString();
        }
    }
}
