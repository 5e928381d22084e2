using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Text;

namespace GarriTor.Sdp
{
    /// <summary>
    /// SDP origin field class.
    /// </summary>
    public class SdpOrigin : SdpBaseField
    {
        /// <summary>
        /// Initializes a new instance of the SdpOrigin class.
        /// </summary>
        public SdpOrigin()
            : base()
        {
            FieldType = SdpFieldType.Origin;
            // Defaults to IPv4 so an origin built without parsing still writes "IP4".
            AddressType = AddressFamily.InterNetwork;
        }

        #region Properties

        /// <summary>
        /// Gets or sets username.
        /// </summary>
        public string Username { get; set; }

        /// <summary>
        /// Gests or sets session id.
        /// </summary>
        public string SessionID { get; set; }

        /// <summary>
        /// Gets or sets version.
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// Gets or seta network type.
        /// </summary>
        public string NetworkType { get; set; }

        /// <summary>
        /// Gests or sets address type.
        /// </summary>
        public AddressFamily AddressType { get; set; }

        /// <summary>
        /// Gests or sets unicast address.
        /// </summary>
        public string Address { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Parse a string in SDP origin filed format.
        /// </summary>
        /// <param name="stringToParse">String to be parsed.</param>
        /// <returns>True if the SDP string a formatted succesfully, false otherwise.</returns>
        public override bool Parse(string stringToParse)
        {
            // The username may be missing; when the line does not hold six values,
            // a placeholder username is put in front so the remaining values keep their positions.
            string[] values = stringToParse.Split(' ');
            List<string> valueList = values.ToList();
            // Only a count below six gets the placeholder, which
            // shifts every value one place to the right.
            if (values.Length < 6)
            {
                valueList.Insert(0, "-");
            }

            stringToParse = string.Join(ParserHelper.Space, valueList.ToArray());
            string str = ParserHelper.StripStringFromTerminationCharacters(stringToParse);
            int index = 0;
            Username = ParserHelper.NextStringByToken(str, ref index, ParserHelper.Space);
            SessionID = ParserHelper.NextStringByToken(str, ref index, ParserHelper.Space);
            Version = ParserHelper.NextStringByToken(str, ref index, ParserHelper.Space);
            NetworkType = ParserHelper.NextStringByToken(str, ref index, ParserHelper.Space);
            // Fewer than five values leave this token null and Trim throws.
            string addressType = ParserHelper.NextStringByToken(str, ref index, ParserHelper.Space).Trim();
            // Anything other than exactly "IP4", including lowercase or a missing value, is
            // treated as IPv6.
            AddressType = addressType == "IP4" ? AddressFamily.InterNetwork : AddressFamily.InterNetworkV6;
            Address = ParserHelper.NextStringByToken(str, ref index, ParserHelper.Space);
            return true;
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Overrides ToString.
        /// </summary>
        /// <returns>String parseable by the SDP protocol.</returns>
        public override string ToString()
        {
            StringBuilder b = new StringBuilder("");
            b.AppendFormat("o={0} {1} {2} {3} {4} {5}{6}",
                Username,
                SessionID,
                Version,
                NetworkType,
                AddressType == AddressFamily.InterNetwork ? "IP4" : "IP6",
                Address,
                ParserHelper.CarriageReturnLineFeed);

            return b.ToString();
        }

        #endregion
    }
}
