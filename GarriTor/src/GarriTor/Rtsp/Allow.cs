/*
 * Holds the Allow header as raw text: Parse stores the text up to the carriage return, and
 * ToString writes "Allow: " plus that value and CRLF; the value starts empty.
 */
namespace GarriTor.Rtsp
{
    public class Allow : BaseHeader
    {
        public Allow()
        {
            HeaderType = HeaderType.Allow;
            Content = "";
        }

        public string Content
        {
            get; set;
        }

        public override string ToString()
        {
            return "Allow: " + Content + ParserHelper.CarriageReturnLineFeed;
        }
        public override bool Parse(string line)
        {
            int pos = 0;
            Content = ParserHelper.NextStringByToken(line, ref pos, ParserHelper.CarriageReturn);
            return true;
        }
    }
}
