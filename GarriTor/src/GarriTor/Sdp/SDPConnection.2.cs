using System.Text;
using GarriTor.Dash;
using GarriTor.Rtsp;
using Support;

namespace GarriTor.Sdp
{
    /// <summary>
    /// Connection (c=||)
    /// Connection information -- not required if included in
    /// all media
    /// </summary>
    public class SDPConnection : BaseField
    {
        /// <summary>
        /// The defaults keep ToString usable when Parse is never called; Address stays null until
        /// it is set.
        /// </summary>
        public SDPConnection()
        {
            FieldType = FieldTypes.Connection;
            NetworkType = DashReader.DecodeString(1192958954, 4, 6);
            AddressType = ObjectFactory.DecodeString(2, null, 523396595, null);
        }

        /// <summary>
        /// Multimedia conference session could be carried across different
        /// networks, any reference to the network environment in Session
        /// Description must be relative to the network being used to
        /// advertise the session. Specifying an explicit network type, like
        /// "IN" which stands for Internet, is important to ensure that the
        /// field values are unambiguous.
        /// </summary>
        public string NetworkType { get; set; }

        /// <summary>
        /// Type of address that follows in the connection data
        /// </summary>
        public string AddressType { get; set; }

        /// <summary>
        /// Connection address - This is the IP address of the connection.
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// The three tokens are read in a fixed order from one shared cursor, so network type,
        /// address type and address must appear in that order. No values are checked, and Parse
        /// always returns true.
        /// </summary>
        public override bool Parse(string stringToParse)
        {
            var line = TextParser.StripTrailing(stringToParse);
            var i = 0;

            NetworkType = TextParser.ReadToken(line, ref i, SessionInformation.DecodeString(763940381, 4, 3, 'ô'));
            AddressType = TextParser.ReadToken(line, ref i, SessionInformation.DecodeString(763940382, 7, 30, '±'));
            Address = TextParser.ReadToken(line, ref i, SessionInformation.DecodeString(763940382, 7, 9, '&'));
            return true;
        }

        /// <summary>
        /// Writes the three parts back in the same order they are parsed, followed by the header
        /// separator.
        /// </summary>
        public override string ToString()
        {
            var stringBuilder = new StringBuilder(DashUriSource.DecodeValue(null, 0, 1624528793, 4));
            stringBuilder.AppendFormat(ObjectFactory.DecodeString(2, null, 523396566, null), 
                NetworkType, AddressType, Address, TextParser.HeaderSeparator);
            return stringBuilder.ToString();
        }
    }
}
