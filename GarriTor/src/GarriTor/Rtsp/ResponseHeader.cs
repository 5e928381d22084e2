/*
 * Models the status line of an RTSP response: protocol version, numeric code and reason text.
 * Parse reads these from a received line. Create builds one for a given code, fixing the version
 * at RTSP/1.0 and taking the reason text from the GetResponseCodeText lookup. ToString writes the
 * three fields back separated by spaces and terminated with CarriageReturnLineFeed, so a parsed or
 * created header can be written out as the first line of a message.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace GarriTor.Rtsp
{
    /// <summary>
    /// Defines a RTSP Header in responses
    /// </summary>
    public class ResponseHeader : BaseHeader
    {
        /// <summary>
        /// Parse also writes responseCode directly through its out parameter, so that path does not
        /// go through the ResponseCode setter.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int responseCode;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private String version;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private string responseString;
        #region Properties

        public string Version
        {
            get
            {
                return version;
            }
            set
            {
                version = value;
            }
        }

        public int ResponseCode
        {
            get
            {
                return responseCode;
            }
            set
            {
                responseCode = value;
            }
        }

        public string ResponseString
        {
            get
            {
                return responseString;
            }
            set
            {
                responseString = value;
            }
        }
        #endregion

        public ResponseHeader()
        {
            // Tags the header as a response line for code that handles headers through BaseHeader.
            this.HeaderType = HeaderType.ResponseLine;
        }

        public override string ToString()
        {
            // Create(404) would print the version, 404 and Not found separated by spaces, followed
            // by the line terminator; a parsed header prints whatever reason text it read.
            return string.Format("{0} {1} {2}{3}", Version, ResponseCode, ResponseString, ParserHelper.CarriageReturnLineFeed);
        }

        public override bool Parse(string line)
        {
            // A single index passed by ref carries the read position across the three token reads,
            // so the fields must be read in this order.
            int _index = 0;
            Version = ParserHelper.NextStringByToken(line, ref _index, " ");
            // A code that is missing or not an integer leaves responseCode at 0 instead of
            // throwing.
            if(!int.TryParse(ParserHelper.NextStringByToken(line, ref _index, " "), out responseCode))
                responseCode = 0;
            // The reason text is read up to a carriage return rather than a space, so multi-word
            // reasons such as Not found stay whole.
            ResponseString = ParserHelper.NextStringByToken(line, ref _index, ParserHelper.CarriageReturn);
            // Returns true even when the code could not be parsed; callers see that case only as
            // ResponseCode 0.
            return true;
        }

        public static string GetResponseCodeText(int responseCode)
        {
            // Default for codes not listed below: for example, 299 yields Reason 299, so the
            // method always returns some text.
            string _result = string.Format("Reason {0}", responseCode);
            // Codes are matched exactly, not by class, so 209 falls to the default even though it
            // lies in the 2xx success range.
            switch (responseCode)
            {
                // 1xx: Information
                case 100:
                    _result = "Continue";
                    break;
                // 2xx: Success
                case 200:
                    _result = "OK";
                    break;
                case 201:
                    _result = "Created";
                    break;
                // 250 is specific to RTSP, unlike the other 2xx codes here, which share their
                // meaning with HTTP.
                case 250:
                    _result = "Low on storage space";
                    break;
                // 3xx: Redirection
                case 300:
                    _result = "Multiple choices";
                    break;
                case 301:
                    _result = "Moved permanently";
                    break;
                case 302:
                    _result = "Moved temporarily";
                    break;
                case 303:
                    _result = "See other";
                    break;
                case 305:
                    _result = "Use proxy";
                    break;
                // 4xx: Client Error
                case 400:
                    _result = "Bad request";
                    break;
                case 401:
                    _result = "Unauthorized";
                    break;
                case 402:
                    _result = "Payment Required";
                    break;
                case 403:
                    _result = "Forbidden";
                    break;
                case 404:
                    _result = "Not found";
                    break;
                case 405:
                    _result = "Method not allowed";
                    break;
                case 406:
                    _result = "Not acceptable";
                    break;
                case 407:
                    _result = "Proxy-autentication required";
                    break;
                case 408:
                    _result = "Request timeout";
                    break;
                case 410:
                    _result = "Gone";
                    break;
                case 411:
                    _result = "Length required";
                    break;
                case 412:
                    _result = "Precondition failed";
                    break;
                case 413:
                    _result = "request entity too long";
                    break;
                case 414:
                    _result = "Requested url too long";
                    break;
                case 415:
                    _result = "Unsupported media type";
                    break;
                // 45x: Request failure
                case 451:
                    // Codes 451 to 462 are RTSP-specific request failures with no HTTP
                    // counterpart.
                    _result = "Parameter not understood";
                    break;
                case 452:
                    _result = "Conference not found";
                    break;
                case 453:
                    _result = "Not enough bandwidth";
                    break;
                case 454:
                    _result = "Session not found";
                    break;
                case 455:
                    _result = "Method not valid in this state";
                    break;
                case 456:
                    _result = "Header field not valid for resource";
                    break;
                case 457:
                    _result = "Invalid range";
                    break;
                case 458:
                    _result = "Parameter is read-only";
                    break;
                case 459:
                    _result = "Aggregate operation not allowed";
                    break;
                case 460:
                    _result = "Only aggregate operation allowed";
                    break;
                case 461:
                    _result = "Unsupported transport";
                    break;
                case 462:
                    _result = "Destination unreachable";
                    break;
                // 5xx: Server Error
                case 500:
                    _result = "Internal server error";
                    break;
                case 501:
                    _result = "Not implemented";
                    break;
                case 502:
                    _result = "Bad gateway";
                    break;
                case 503:
                    _result = "Service unavailable";
                    break;
                case 504:
                    _result = "Gateway time out";
                    break;
                case 505:
                    _result = "Rtsp version not supported";
                    break;
                // 551 is the only 55x code listed and is also specific to RTSP.
                case 551:
                    _result = "Option not available"; break;
            }
            return _result;
        }
        public static ResponseHeader Create(int responseCode)
        {
            // Always stamps version RTSP/1.0 and derives the reason text from the code, so
            // Create(454) is written out as RTSP/1.0 454 Session not found.
            return new ResponseHeader
                   {
                       Version = "RTSP/1.0",
                       ResponseCode = responseCode,
                       ResponseString = GetResponseCodeText(responseCode)
                   };
        }
    }
}
