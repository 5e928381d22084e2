/*
 * Keeps the RTSP Scale value as raw text. Parse stores everything before the carriage return
 * without checking it, and ToString writes it back after the Scale token, followed by CRLF.
 */
namespace GarriTor.Rtsp
{
    public class Scale : BaseHeader
    {
        public Scale()
        {
            HeaderType = HeaderType.Scale;
        }

        public string Content
        {
            get;
            set;
        }

        public override string ToString()
        {
            return ParserHelper.FindToken(Token.SCALE) + Content + ParserHelper.CarriageReturnLineFeed;
        }

        public override bool Parse(string line)
        {
            int pos = 0;
            Content = ParserHelper.NextStringByToken(line, ref pos, ParserHelper.CarriageReturn);
            return true;
        }
    }
}
