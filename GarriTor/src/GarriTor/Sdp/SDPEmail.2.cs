/*
 * Keeps the text of an email line and writes it back with a prefix and the header separator.
 */
using System.Text;
using Support;

namespace GarriTor.Sdp
{
    /// <summary>
    /// Email (e=)
    /// </summary>
    public class SDPEmail : BaseField
    {
        public SDPEmail()
        {
            FieldType = FieldTypes.Email;
        }

        public string EmailAddress { get; set; }

        public override bool Parse(string stringToParse)
        {
            // The whole line after trailing stripping becomes the address, without any splitting
            // or checks, and Parse always reports success.
            EmailAddress = TextParser.StripTrailing(stringToParse);
            return true;
        }

        public override string ToString()
        {
            var stringBuilder = new StringBuilder(DashUriSource.DecodeValue(null, 15, 1624528797, 0));
            stringBuilder.AppendFormat(ObjectFactory.DecodeString(6, null, 523396589, null), 
                EmailAddress, TextParser.HeaderSeparator);
            return stringBuilder.ToString();
        }
    }
}
