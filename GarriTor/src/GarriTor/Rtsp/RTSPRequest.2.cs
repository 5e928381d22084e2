using System;
using System.Text;
using GarriTor.Sdp;
using GarriTor.Timing;
using Support;

namespace GarriTor.Rtsp
{
    public class RTSPRequest : BaseMessage
    {
        HuffmanParams.RequestState requestState;

        public RTSPRequest()
            : base()
        {
            MessageType = MessageTypes.REQUEST;
            Sdp = null;
        }

        public MethodTypes MethodType
        {
            get
            {
                return requestState.MethodType;
            }
            set
            {
                requestState.MethodType = value;
            }
        }

        public RequestHeader RequestLine
        {
            get
            {
                return reqLine;
            }
            set
            {
                reqLine = value;
            }
        }

        public SDPMessage Sdp
        {
            get
            {
                return sdp;
            }
            set
            {
                sdp = value;
            }
        }

        public override bool Parse(string stringToparse)
        {
            ParseHeaderStringList(stringToparse);

            if (StringHeaderCount == 0)
            {
                return false;
            }

            var str = get_StringHeaders(0);
            RequestHeader rl = new RequestHeader();
            bool retval = rl.Parse(str as string);
            if (!retval)
            {
                RequestLine = null;
                return false;
            }

            RequestLine = rl;

            int i;
            for (i = 1; i < StringHeaderCount; i++)
            {
                str = get_StringHeaders(i);
                var header = ParseHeader(str as string);

                if (header == null)
                    continue;

                AddBaseHeader(header as BaseHeader);

            }

            if (hasContent)
            {
                Sdp = new SDPMessage();
                retval = Sdp.Parse(Content);
                return retval;
            }

            return true;
        }

        public override string ToString()
        {
            int heads, i;
            StringBuilder sb = new StringBuilder("");
            sb.Append("REQUEST : \r\n------------------------\r\n Request Line  : "); 
            sb.Append(RequestLine);

            for (i = 0, heads = HeaderCount; i < heads; i++)
            {
                sb.Append("\r\n Header["); 
                sb.Append(i);
                sb.Append("]     : "); 
                sb.Append(get_Headers(i));
            }

            for (i = 0, heads = GenericHeaderCount; i < heads; i++)
            {
                sb.Append("\r\n Gen Header : "); 
                sb.Append(get_GenericHeaders(i));
            }

            sb.Append("\r\n");

            sb.AppendFormat("{0}{1}", ParserHelper.CarriageReturnLineFeed, ParserHelper.CarriageReturnLineFeed);

            if (hasContent)
            {
                if (Sdp != null)
                {
                    sb
                        .AppendFormat("------- Content : {0}------- \r\n{1}{2}", ParserHelper.CarriageReturnLineFeed, Sdp, ParserHelper.CarriageReturnLineFeed);
                }
            }

            sb.Append("\r\n");

            return sb.ToString();
        }
    }

    public class RTSPAnnounce : RTSPRequest
    {
        public RTSPAnnounce() : base()
        {
            MethodType = MethodTypes.ANNOUNCE;
        }

        public RTSPAnnounce(URL url) : this()
        {
            RequestLine = new RequestHeader();
            RequestLine.RequestURL = url;
            RequestLine.Version = Constants.RTSPVersion;
            RequestLine.MethodName = "ANNOUNCE";
        }
    }
}
