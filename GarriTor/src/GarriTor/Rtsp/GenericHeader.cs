/*
 * Holds any header that has no typed class, as a name and value pair. It rebuilds the line as
 * "Name: Value" followed by a line ending.
 */
using System.Text;

namespace GarriTor.Rtsp
{
    /// <summary>
    /// Summary description for GenericHeader.
    /// </summary>
    public class GenericHeader
    {
        public GenericHeader()
        {
        }

        string headerName;
        public string HeaderName
        {
            get { return this.headerName; }
            set { this.headerName = value; }
        }

        string headerValue;
        public string HeaderValue
        {
            get { return this.headerValue; }
            set { this.headerValue = value; }
        }

        public virtual bool Parse(string stringToParse)
        {
            string strippedString = ParserHelper.StripStringFromTerminationCharacters(stringToParse);
            int i = 0;
            // The name is the text before ": " and the value runs up to the carriage return. Parse
            // returns true even when either part is empty.
            this.HeaderName = ParserHelper.NextStringByToken(strippedString, ref i, ": ");
            this.HeaderValue = ParserHelper.NextStringByToken(strippedString, ref i, ParserHelper.CarriageReturn);
            return true;
        }

        public override string ToString()
        {
            StringBuilder b = new StringBuilder("");
            b.Append(this.HeaderName + ": " + this.HeaderValue + ParserHelper.CarriageReturnLineFeed);
            return b.ToString();
        }
    }
}
