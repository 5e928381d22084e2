/*
 * Holds one RTSP message, either a request or a response, and builds it from raw text. Parse reads
 * the first space-separated token. If the token matches the RTSP version string, the text is a
 * response; otherwise the token is treated as a method name and mapped by GetRequestPrototype to a
 * request subclass. ToString writes out whichever side MessageType selects, and DeepCopy relies on
 * feeding that text back through Parse.
 */
using System;
using GarriTor.MP4Toolkit;
using GarriTor.Rtp;
using Support;

namespace GarriTor.Rtsp
{
    public class RTSPMessage
    {
        #region Constructors

        public RTSPMessage() { }

        #endregion //Constructors

        #region Members
        /// <summary>
        /// Set only when the message is a response; Parse leaves it untouched for requests.
        /// </summary>
        private RTSPResponse response;
        /// <summary>
        /// Backing store for both MessageType and Request, so those two properties read and write
        /// through this object.
        /// </summary>
        private AcceptingItem.RequestInfo requestInfo;
        #endregion //Members

        #region Properties

        public MessageTypes MessageType
        {
            get
            {
                return requestInfo.MessageType;
            }
            set
            {
                this.requestInfo.MessageType = value;
            }
        }

        public RTSPRequest Request
        {
            get
            {
                return requestInfo.Request;
            }
            set
            {
                this.requestInfo.Request = value;
            }
        }

        public RTSPResponse Response
        {
            get
            {
                return response;
            }
            set
            {
                this.response = value;
            }
        }

        #endregion //Properties

        #region Parse
        /// <summary>
        /// Returns false when the method name is unknown. In that case MessageType is already
        /// REQUEST but Request keeps its previous value. The full untrimmed string, not the first
        /// line, is handed to the chosen sub-parser.
        /// </summary>
        public bool Parse(string stringToParse)
        {
            System.Type requestType = null;
            string firstLine = MpegSampleEntry.TrimToString<string>(ParserHelper.stripStringFromTerminationCharacters(stringToParse), 992, '\u03FD');
            int position = 0;
            // position starts at 0, so this yields the first token: the version for a response,
            // such as the status line of a reply, or the method name for a request line.
            string line = ParserHelper.NextStringByToken(firstLine, ref position, Constants.SP);

            if(RTP2190_ModeBase.MatchesText<string, string>(line, Constants.RTSPVersion, 602, '\u0206'))
            {
                MessageType = MessageTypes.RESPONSE;
                Response = new RTSPResponse();
                return Response.Parse(stringToParse); // Treat Response :)
            }
            else
            {
                MessageType = MessageTypes.REQUEST;
            }

            // Reached only for requests; a null result means no known method matched.
            requestType = GetRequestPrototype(line);

            if(requestType != null)
            {
                // Each candidate type is an RTSPRequest subclass with a parameterless constructor,
                // which sets its MethodType before parsing.
                Request = (RTSPRequest)Activator.CreateInstance(requestType);
                return Request.Parse(stringToParse); // Treat Request ;)
            }
            else
                return false;
        }

        #endregion //Parse

        #region ToString

        /// <summary>
        /// Yields an empty string, rather than throwing, when the side selected by MessageType was
        /// never set.
        /// </summary>
        public override string ToString()
        {
            switch (MessageType)
            {
                case MessageTypes.REQUEST:
                    return (Request != null) ? Request.ToString() : System.String.Empty;
                case MessageTypes.RESPONSE:
                    return (Response != null) ? Response.ToString() : System.String.Empty;
                default:
                    return System.String.Empty;
            }
        }

        #endregion //ToString

        #region GetRequestPrototype
        /// <summary>
        /// Checks the method names in a fixed order and stops at the first match. Anything
        /// unmatched returns null.
        /// </summary>
        private System.Type GetRequestPrototype(string requestMethod)
        {
            if(RTP2190_ModeBase.MatchesText<string, string>(requestMethod, Methods.OPTIONS, 71, '\u001B'))
            {
                return typeof(RTSPOptions);
            }
            else if(RTP2190_ModeBase.MatchesText<string, string>(requestMethod, Methods.DESCRIBE, 991, '\u0383'))
            {
                return typeof(RTSPDescribe);
            }
            else if(RTP2190_ModeBase.MatchesText<string, string>(requestMethod, Methods.SETUP, 527, '\u0253'))
            {
                return typeof(RTSPSetup);
            }
            else if(RTP2190_ModeBase.MatchesText<string, string>(requestMethod, Methods.PLAY, 785, '\u034D'))
            {
                return typeof(RTSPPlay);
            }
            else if(RTP2190_ModeBase.MatchesText<string, string>(requestMethod, Methods.PAUSE, 561, '\u026D'))
            {
                return typeof(RTSPPause);
            }
            else if(RTP2190_ModeBase.MatchesText<string, string>(requestMethod, Methods.TEARDOWN, 974, '\u0392'))
            {
                return typeof(RTSPTeardown);
            }
            else if(requestMethod == Methods.GET_PARAMETER)
            {
                return typeof(RTSPGetParameter);
            }
            else if(RTP2190_ModeBase.MatchesText<string, string>(requestMethod, Methods.ANNOUNCE, 39, '{'))
            {
                return typeof(RTSPAnnounce);
            }
            else if(RTP2190_ModeBase.MatchesText<string, string>(requestMethod, Methods.RECORD, 1023, '\u03A3'))
            {
                return typeof(RTSPRecord);
            }
            else if(requestMethod == Methods.REDIRECT)
            {
                return typeof(RTSPRedirect);
            }

            return null;
        }
        #endregion //GetRequestPrototype

        #region DeepCopy
        /// <summary>
        /// Copies by serializing and reparsing, so only what ToString writes survives. The copy
        /// gets newly created request or response objects. It returns null whenever the text does
        /// not parse back, for example an unknown method.
        /// </summary>
        public virtual RTSPMessage DeepCopy()
        {
            RTSPMessage rRTSPM = new RTSPMessage();
            bool parsed = rRTSPM.Parse(this.ToString());
            if(parsed)
            {
                return rRTSPM as RTSPMessage;
            }
            else
            {
                return null;
            }
        }
        #endregion //DeepCopy
    }
}
