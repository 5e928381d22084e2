/*
 * Holds Cache-Control as raw text: Parse keeps the text up to the carriage return and always
 * succeeds, and ToString writes it back as one CRLF-terminated line; Content starts null.
 */
namespace GarriTor.Rtsp
{
    public class CacheControl : BaseHeader
    {
        public CacheControl()
        {
            HeaderType = HeaderType.CacheControl;
        }

        public string Content { get; set; }

        public override string ToString()
        {
            return "Cache-Control: " +Content+ ParserHelper.CarriageReturnLineFeed;
        }
        public override bool Parse(string line)
        {
            int pos = 0;
            Content = ParserHelper.NextStringByToken(line, ref pos, ParserHelper.CarriageReturn);
            return true;
        }
    }
}
