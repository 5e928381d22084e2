/*
 * Holds a bandwidth line as two strings, a modifier and a value. Parse reads them in order from
 * one line, and ToString writes them back in the same order with the header separator.
 */
using System.Text;
using GarriTor.Rtsp;
using Support;

namespace GarriTor.Sdp
{
    /// <summary>
    /// Bandwidth (b=||)
    /// </summary>
    public class SDPBandwidth : BaseField
    {
        public SDPBandwidth()
        {
            FieldType = FieldTypes.Bandwidth;
        }

        /// <summary>
        /// Bandwidth modifier type
        /// </summary>
        private string _modifier;
        public string Modifier
        {
            get { return _modifier; }
            set { _modifier = value; }
        }

        /// <summary>
        /// Indicates the proposed bandwidth to be used by
        /// the session or media
        /// </summary>
        private string _value;
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public override bool Parse(string stringToParse)
        {
            var line = TextParser.StripTrailing(stringToParse);
            var i = 0;

            // The modifier is read first and the value continues from the same index i, so both
            // come from one left-to-right pass. Parse returns true whatever the line holds.
            Modifier = TextParser.ReadToken(line, ref i, SessionInformation.DecodeString(763940448, 7, 20, 'f'));
            Value = TextParser.ReadToken(line, ref i, SessionInformation.DecodeString(763940380, 5, 18, 'n'));
            return true;
        }

        public override string ToString()
        {
            var stringBuilder = new StringBuilder(DashUriSource.DecodeValue(null, 0, 1624528798, 3));
            // Writes the modifier, the value and TextParser.HeaderSeparator after the starting
            // prefix.
            stringBuilder.AppendFormat(SessionInformation.DecodeString(763940449, 2, 15, '\u001A'), Modifier, Value, TextParser.HeaderSeparator);
            return stringBuilder.ToString();
        }
    }
}
