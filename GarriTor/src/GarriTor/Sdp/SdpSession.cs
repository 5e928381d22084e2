using System;
using System.Text;

namespace GarriTor.Sdp
{
    /// <summary>
    /// SDP session field class.
    /// </summary>
    public class SdpSession : SdpBaseField
    {
        /// <summary>
        /// Initializes a new instance of the SdpSession class.
        /// </summary>
        public SdpSession() : base()
        {
            FieldType = SdpFieldType.Session;
        }

        #region Properties

        /// <summary>
        /// Gets or sets session name.
        /// </summary>
        public string Name { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Parse a string in the SDP session field format.
        /// </summary>
        /// <param name="stringToParse">String to be parsed.</param>
        /// <returns>True if the string was successfully parsed, false otherwise.</returns>
        public override bool Parse(string stringToParse)
        {
            // The whole text after "s=" is kept as one name, spaces included, so it is never split
            // into parts.
            string str = ParserHelper.StripStringFromTerminationCharacters(stringToParse);
            Name = str;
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
            // A name that was never set prints as "s=" with nothing after it.
            b.AppendFormat("s={0}{1}", Name, ParserHelper.CarriageReturnLineFeed);
            return b.ToString();
        }

        #endregion
    }
}
