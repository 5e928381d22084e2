using System;
using System.Collections.Generic;
using System.Text;

namespace GarriTor.Sdp
{
    /// <summary>
    /// SDP attribute class.
    /// </summary>
    public class SdpAttribute : SdpBaseField
    {
        /// <summary>
        /// Initializes a new instance of the SdpAttribute class.
        /// </summary>
        public SdpAttribute()
            : base()
        {
            FieldType = SdpFieldType.Attribute;
            // The default pair has null key and value, so a freshly built attribute prints as
            // "a=:".
            KeyValue = new KeyValuePair<string, string>();
        }

        #region Properties

        /// <summary>
        /// Gets or sets attribute.
        /// </summary>
        public KeyValuePair<string, string> KeyValue { get; set; }

        #endregion

        #region Methods

        public static SdpBaseField CreateKeyValue(string key, string value)
        {
            SdpAttribute bandwidth = new SdpAttribute();
            bandwidth.KeyValue = new KeyValuePair<string, string>(key, value);
            return bandwidth;
        }

        /// <summary>
        /// Parse a string in the SDP attribute field format.
        /// </summary>
        /// <param name="stringToParse">String to be parsed.</param>
        /// <returns>True if the string was successfully parsed, false otherwise.</returns>
        public override bool Parse(string stringToParse)
        {
            int index = 0;
            string str = ParserHelper.StripStringFromTerminationCharacters(stringToParse);
            // Splitting at the first colon only keeps colons inside the value, for example
            // "rtpmap:96 VP8/90000" gives key "rtpmap" and value "96 VP8/90000".
            string[] splittedValues = str.Split(new char[] { ':' }, 2);
            // Flag attributes without a colon, such as "a=sendrecv", are rejected here and keep
            // their empty pair.
            if (splittedValues == null || splittedValues.Length != 2)
            {
                return false;
            }

            // The key is read from the first part and the value is the whole second part, read
            // from its start.
            KeyValue = new KeyValuePair<string, string>(ParserHelper.NextStringByToken(splittedValues[0], ref index, ParserHelper.Column).Trim(), splittedValues[1].Trim());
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
            b.AppendFormat("a={0}:{1}{2}", KeyValue.Key, KeyValue.Value, ParserHelper.CarriageReturnLineFeed);
            return b.ToString();
        }

        #endregion
    }
}
