/*
 * Represents the SDP "v=" line, which holds the protocol version. It defaults to "0", takes
 * whatever text remains after stripping line terminators when parsing, and writes itself back as
 * "v=" plus the version and a line ending.
 */
using System;
using System.Text;
using GarriTor;

namespace GarriTor.Sdp
{
    /// <summary>
    /// Class representing the version of the SDP protocol
    /// </summary>    
    public class SdpVersion : SdpBaseField
    {
        public SdpVersion()
            : base()
        {
            this.FieldType = SdpFieldType.Version;
            // Set here so that a field built without parsing still writes "v=0".
            this.Version = "0";
        }

        //version (protocol version), always 0
        string nr;
        public string Version
        {
            get { return this.nr; }
            set { this.nr = value; }
        }

        public override bool Parse(string stringToParse)
        {
            string strippedString = ParserHelper.StripStringFromTerminationCharacters(stringToParse);
            // The version is not checked, so any text, including an empty string, is accepted and
            // Parse returns true.
            this.Version = strippedString;
            return true;
        }

        public override string ToString()
        {
            StringBuilder b = new StringBuilder("");

            b.AppendFormat("v={0}{1}", this.Version, ParserHelper.CarriageReturnLineFeed);

            return b.ToString();
        }
    }
}
