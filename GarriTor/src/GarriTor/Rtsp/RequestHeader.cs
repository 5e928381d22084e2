/*
 * Holds the three parts of an RTSP request line (method, URL and protocol version) and converts
 * between them and a single text line. Parse splits an incoming line into the three properties,
 * and ToString joins them back with single spaces and a line terminator.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace GarriTor.Rtsp
{
    /// <summary>
    /// Request line of an RTSP message
    /// </summary>
    public class RequestHeader : BaseHeader
    {

        /// <summary>
        /// Backing fields are hidden from the debugger and from editor completion, so only the
        /// public properties show up.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private String methodName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private Url requestUrl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private string version;
        #region Properties

        public String MethodName
        {
            get
            {
                return methodName;
            }
            set
            {
                methodName = value;
            }
        }
        public Url RequestUrl
        {
            get
            {
                return requestUrl;
            }
            set
            {
                requestUrl = value;
            }
        }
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


        #endregion

        public RequestHeader()
        {
            // Marks this header as a request line, so code holding a BaseHeader can tell it apart
            // from a response line.
            this.HeaderType = HeaderType.RequestLine;
        }

        public override string ToString()
        {
            // For example, method DESCRIBE, a URL and version RTSP/1.0 give those three values
            // separated by spaces, followed by CarriageReturnLineFeed.
            return string.Format("{0} {1} {2}{3}", MethodName, RequestUrl, Version, ParserHelper.CarriageReturnLineFeed);
        }

        public override bool Parse(string line)
        {
            line = ParserHelper.StripStringFromTerminationCharacters(line);
            int _index = 0;
            // The same _index is passed by ref to each call, so method, URL and version are read
            // in that order from one position that moves along the line.
            MethodName = ParserHelper.NextStringByToken(line, ref _index, " ");
            RequestUrl = new Url(ParserHelper.NextStringByToken(line, ref _index, " "));
            Version = ParserHelper.NextStringByToken(line, ref _index, " ");
            // Reports success whatever the line held.
            return true;
        }
    }
}
