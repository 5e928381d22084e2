using System.Text;

namespace GarriTor.Sdp
{
    /// <summary>
    /// SDP time field class.
    /// </summary>
    public class SdpTime : SdpBaseField
    {
        /// <summary>
        /// Initializes a new instance of the SdpTime class.
        /// </summary>
        public SdpTime(): base()
        {
            FieldType = SdpFieldType.Time;
        }

        #region Properties

        /// <summary>
        /// Gets or sets start time.
        /// </summary>
        public string StartTime { get; set; }

        /// <summary>
        /// Gets or sets stop time.
        /// </summary>
        public string StopTime { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Parse a string in the SDP time field format.
        /// </summary>
        /// <param name="stringToParse">String to be parsed.</param>
        /// <returns>True if the string was successfully parsed, false otherwise.</returns>
        public override bool Parse(string stringToParse)
        {
            string str = ParserHelper.StripStringFromTerminationCharacters(stringToParse);
            int index = 0;
            // Only the first two space-separated values are read; extra values are dropped, and a
            // missing stop time is left as whatever the helper returns at the end of the string.
            StartTime = ParserHelper.NextStringByToken(str, ref index, ParserHelper.Space);
            StopTime = ParserHelper.NextStringByToken(str, ref index, ParserHelper.Space);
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
            // "0 0", as set by SdpMessage.Create, writes "t=0 0", an unbounded session.
            b.AppendFormat("t={0} {1}{2}", StartTime, StopTime, ParserHelper.CarriageReturnLineFeed);
            return b.ToString();
        }

        #endregion
    }
}
