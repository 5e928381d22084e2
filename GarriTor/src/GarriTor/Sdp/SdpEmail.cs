/*
 * Holds an SDP email line: Parse keeps the whole stripped text as EmailAddress without checking
 * its form, and ToString writes it back after "e=".
 */
using System.Text;

namespace GarriTor.Sdp
{
    public class SdpEmail : SdpBaseField
    {
        private string emailAddress;

        public SdpEmail()
        {
            FieldType = SdpFieldType.Email;
        }

        public string EmailAddress
        {
            get
            {
                return emailAddress;
            }
            set
            {
                emailAddress = value;
            }
        }

        public override bool Parse(string stringToParse)
        {
            string text = ParserHelper.StripStringFromTerminationCharacters(stringToParse);
            // No tokenizing is done, so spaces are kept and an address with a display name stays
            // intact.
            EmailAddress = text;
            return true;
        }

        public override string ToString()
        {
            var stringBuilder = new StringBuilder("");
            stringBuilder.AppendFormat("e={0}{1}", EmailAddress, ParserHelper.CarriageReturnLineFeed);
            return stringBuilder.ToString();
        }
    }
}
