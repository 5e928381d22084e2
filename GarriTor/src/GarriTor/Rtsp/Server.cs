/*
 * Keeps the Server header's text as it stands. Parse reads up to the carriage return without
 * checking it and always returns true, and ToString writes it back after "Server: " with CRLF.
 */
using System.Linq.Expressions;

namespace GarriTor.Rtsp
{
    public class Server : BaseHeader
    {
        public Server()
        {
            HeaderType = HeaderType.Server;
        }
        public string Content
        {
            get;
            set;
        }

        public override string ToString()
        {
            return ServerHeader + Content + ParserHelper.CarriageReturnLineFeed;
        }

        public override bool Parse(string line)
        {
            var pos = 0;
            Content = ParserHelper.NextStringByToken(line, ref pos, ParserHelper.CarriageReturn);
            return true;
        }
        const string ServerHeader = "Server: ";
    }
}
