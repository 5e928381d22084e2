/*
 * Holds an RTSP Session header: an id kept as text, plus an optional timeout in seconds. Parse
 * strips the line's end characters, reads the id up to the first semicolon, then looks for the
 * timeout value. ToString writes the timeout back only when it is non-zero.
 */
using System.Linq.Expressions;
namespace GarriTor.Rtsp
{
    public class Session : BaseHeader
    {
        public Session()
        {
            HeaderType = HeaderType.Session;
        }

        public string SessionId
        {
            get;
            set;
        }

        /// <summary>
        /// Null or empty ids read as -1. int.Parse throws for ids that are not decimal numbers,
        /// e.g. "A3F2".
        /// </summary>
        public int SessionIdInt
        {
            get
            {
                switch (SessionId)
                {
                    case null:
                    case "":
                        return -1;

                    default:
                        return int.Parse(SessionId);
                }
            }
            set
            {
                SessionId = value.ToString();
            }
        }

        public int TimeoutSeconds
        {
            get { return timeoutSeconds; }
            set { timeoutSeconds = value; }
        }

        public static MethodType KeepAliveMethodType
        {
            get;
            set;
        }

        public override string ToString()
        {
            // A timeout of 0 stands for "none", so the ";timeout=" part is left out.
            if (this.timeoutSeconds == 0)
            {
                return SessionHeader + SessionId + ParserHelper.CarriageReturnLineFeed;
            }

            return string.Format("Session: {0};timeout={1}{2}", SessionId, timeoutSeconds, ParserHelper.CarriageReturnLineFeed);
        }

        public override bool Parse(string line)
        {
            string cleaned = ParserHelper.StripStringFromTerminationCharacters(line);
            int pos = 0;
            SessionId = ParserHelper.NextStringByToken(cleaned, ref pos, ParserHelper.SemiColon);

            // pos has moved past the id, so the timeout search starts after it. A missing or
            // malformed timeout leaves 0, so ToString then writes no timeout.
            if (!int.TryParse(ParserHelper.FindKeyValue(cleaned, ref pos, ParserHelper.Timeout), out this.timeoutSeconds))
            {
                TimeoutSeconds = 0;
            }

            return true;
        }
        private int timeoutSeconds;
        const string SessionHeader = "Session: ";
    }
}
