/*
 * Holds an SDP bandwidth line as a modifier and a value, read from and written back as
 * "modifier:value" after "b=".
 */
using System.Text;

namespace GarriTor.Sdp
{
    public class SdpBandwidth : SdpBaseField
    {
        private string modifier;

        private string bandwidthValue;

        public SdpBandwidth()
        {
            FieldType = SdpFieldType.Bandwidth;
        }

        public string Modifier
        {
            get
            {
                return modifier;
            }
            set
            {
                modifier = value;
            }
        }

        public string Value
        {
            get
            {
                return bandwidthValue;
            }
            set
            {
                bandwidthValue = value;
            }
        }

        public override bool Parse(string stringToParse)
        {
            string text = ParserHelper.StripStringFromTerminationCharacters(stringToParse);
            int num = 0;
            // For "AS:128" the modifier is "AS" and the value is "128"; the value stops at the
            // first space, so anything after it is dropped, and Value is kept as text rather than
            // a number.
            Modifier = ParserHelper.NextStringByToken(text, ref num, ":");
            Value = ParserHelper.NextStringByToken(text, ref num, " ");
            return true;
        }

        public override string ToString()
        {
            var stringBuilder = new StringBuilder("");
            stringBuilder.AppendFormat("b={0}:{1}{2}", Modifier, Value, ParserHelper.CarriageReturnLineFeed);
            return stringBuilder.ToString();
        }
    }
}
