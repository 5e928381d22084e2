using System.Text;

namespace GarriTor.Sdp
{
    /// <summary>
    /// SDP uri field class.
    /// </summary>
    public class SdpUri : SdpBaseField
    {
        /// <summary>
        /// Initializes a new instance of the SdpUri class.
        /// </summary>
        public SdpUri() : base()
        {
            FieldType = SdpFieldType.Uri;
        }

        #region Properties

        /// <summary>
        /// Gets the uri.
        /// </summary>
        public string Uri { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Parse a string in the SDP uri field format.
        /// </summary>
        /// <param name="stringToParse">String to be parsed.</param>
        /// <returns>True if the string was successfully parsed, false otherwise.</returns>
        public override bool Parse(string stringToParse)
        {
            // The whole text after "u=" is stored as-is, with no check that it is a well-formed
            // URI.
            string str = ParserHelper.StripStringFromTerminationCharacters(stringToParse);
            Uri = str;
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
            // A URI that was never set prints as "u=" with nothing after it.
            b.AppendFormat("u={0}{1}", Uri, ParserHelper.CarriageReturnLineFeed);
            return b.ToString();
        }

        #endregion
    }
}
