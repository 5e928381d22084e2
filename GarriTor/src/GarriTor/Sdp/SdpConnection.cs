/*
 * Holds an SDP connection line as network type, address type and address, parsed from
 * space-separated text and written back as "c=" followed by the three values joined by spaces.
 */
using System.Text;

namespace GarriTor.Sdp
{
    public class SdpConnection : SdpBaseField
    {
        private string networkType;

        private string addressType;

        private string address;

        public SdpConnection()
        {
            FieldType = SdpFieldType.Connection;
            // These defaults let a connection built in code with only Address set still produce a
            // complete line; Parse overwrites them.
            NetworkType = "IN";
            AddressType = "IP4";
        }

        public string NetworkType
        {
            get
            {
                return networkType;
            }
            set
            {
                networkType = value;
            }
        }

        public string AddressType
        {
            get
            {
                return addressType;
            }
            set
            {
                addressType = value;
            }
        }

        public string Address
        {
            get
            {
                return address;
            }
            set
            {
                address = value;
            }
        }

        public override bool Parse(string stringToParse)
        {
            string text = ParserHelper.StripStringFromTerminationCharacters(stringToParse);
            int num = 0;
            NetworkType = ParserHelper.NextStringByToken(text, ref num, " ");
            AddressType = ParserHelper.NextStringByToken(text, ref num, " ");
            Address = ParserHelper.NextStringByToken(text, ref num, " ");
            return true;
        }

        public override string ToString()
        {
            var stringBuilder = new StringBuilder("");
            stringBuilder.AppendFormat("c={0} {1} {2}{3}", NetworkType, AddressType, Address, ParserHelper.CarriageReturnLineFeed);
            return stringBuilder.ToString();
        }
    }
}
