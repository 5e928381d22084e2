using System.Text;

namespace GarriTor.Sdp
{
    /// <summary>
    /// SDP phone field class.
    /// </summary>
    public class SdpPhone : SdpBaseField
    {
        /// <summary>
        /// Initializes a new instance of the SdpPhone class.
        /// </summary>
        public SdpPhone() : base()
        {
            FieldType = SdpFieldType.Phone;
        }

        #region Properties

        /// <summary>
        /// Get or set phone number.
        /// </summary>
        public string PhoneNumber { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Parse a string in the SDP phone field format.
        /// </summary>
        /// <param name="stringToParse">String to be parsed.</param>
        /// <returns>True if the string was successfully parsed, false otherwise.</returns>
        public override bool Parse(string stringToParse)
        {
            // The whole text after "p=" is kept as the number, spaces included, and any text, even
            // empty, is accepted.
            string str = ParserHelper.StripStringFromTerminationCharacters(stringToParse);
            PhoneNumber = str;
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
            // A number that was never set prints as "p=" with nothing after it.
            b.AppendFormat("p={0}{1}", PhoneNumber, ParserHelper.CarriageReturnLineFeed);
            return b.ToString();
        }

        #endregion
    }
}
