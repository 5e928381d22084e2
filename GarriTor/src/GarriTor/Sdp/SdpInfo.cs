/*
 * Holds an SDP information line; Parse stores the whole stripped text in Title unchanged, and
 * ToString writes it back after "i=".
 */
using System.Text;

namespace GarriTor.Sdp
{
    public class SdpInfo : SdpBaseField
    {
        private string title;

        public SdpInfo()
        {
            FieldType = SdpFieldType.Info;
        }

        public string Title
        {
            get
            {
                return title;
            }
            set
            {
                title = value;
            }
        }

        public override bool Parse(string stringToParse)
        {
            string text = ParserHelper.StripStringFromTerminationCharacters(stringToParse);
            // No tokenizing is done here, so spaces and ':' inside the text stay part of Title.
            Title = text;
            return true;
        }

        public override string ToString()
        {
            var stringBuilder = new StringBuilder("");
            stringBuilder.AppendFormat("i={0}{1}", Title, ParserHelper.CarriageReturnLineFeed);
            return stringBuilder.ToString();
        }
    }
}
