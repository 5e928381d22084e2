using System.Linq;

namespace GarriTor.Rtsp
{
    public class RtspRequest
        : BaseMessage
    {
        private GarriTor.Sdp.IMessageAppendix sdp;

        /// <summary>
        /// constructor
        /// </summary>
        public RtspRequest()
            : base()
        {
            // Setting Sdp to null here also removes any Content-Length and Content-Type headers
            // the base constructor may have added.
            MessageType = MessageType.Request;
            Sdp = null;
        }


        /// <summary>
        /// gets / sets the method info
        /// </summary>
        public MethodInfo MethodInfo { get; set; }

        /// <summary>
        /// gets or sets the request line
        /// </summary>
        public RequestHeader RequestLine { get; set; }

        /// <summary>
        /// Gets or sets the Sdp associated with this RtspRequest
        /// </summary>
        public GarriTor.Sdp.IMessageAppendix Sdp
        {
            get
            {
                return sdp;
            }
            set
            {
                sdp = value;
                // Content-Length is only added when none exists yet, so replacing one body with
                // another keeps the old length header; the length is the UTF-8 byte count of the
                // body text.
                if (FindHeader(HeaderType.ContentLength) == null && sdp != null)
                {
                    string messageContent = sdp.ToString();
                    ContentLength lengthHeader = new ContentLength() { Length = System.Text.Encoding.UTF8.GetByteCount(messageContent) };
                    this.Headers.Add(lengthHeader);

                    // Content-Type defaults to application/sdp only when a length header was just
                    // added and no type header is present.
                    if (FindHeader(HeaderType.ContentType) == null)
                    {
                        ContentType contentTypeHeader = new ContentType() { Content = "application/sdp" };
                        this.Headers.Add(contentTypeHeader);
                    }
                }
                // Clearing the body removes both headers, so a caller-supplied Content-Type is
                // lost as well.
                if (sdp == null)
                {
                    DeleteHeader(HeaderType.ContentLength);
                    DeleteHeader(HeaderType.ContentType);
                }
            }
        }

        /// <summary>
        /// Parses the specified rtsp request
        /// </summary>
        /// <param name="stringToparse">The rtsp request to parse</param>
        public override bool Parse(string stringToparse)
        {
            ParseHeaderStringList(stringToparse);

            int count = this.StringHeaders.Count;
            if (count == 0)
                return false;

            // The first line must be the request line; if it does not parse, the whole message is
            // rejected and RequestLine is left null.
            string requestLine = this.StringHeaders.First();
            RequestHeader header = new RequestHeader();
            if (header.Parse(requestLine))
                RequestLine = header;
            else
            {
                RequestLine = null;
                return false;
            }

            for (int index = 1; index < count; index++)
            {
                string headerData = this.StringHeaders[index];
                // Lines that ParseHeader returns null for are dropped silently and do not fail the
                // parse.
                BaseHeader parsedHeader = ParseHeader(headerData);
                if (parsedHeader != null)
                    this.Headers.Add(parsedHeader);
            }

            if (this.HasMessageContent)
            {
                // The body is parsed as a session description unless the Content-Type names another type.
                ContentType typeHeader = FindHeader(HeaderType.ContentType) as ContentType;
                if (typeHeader == null
                    || StaticConfiguration.ContentTypeExists(typeHeader.Content.Split(';')[0].Trim().ToLowerInvariant()))
                {
                    this.Sdp = new GarriTor.Sdp.SdpMessage();
                    return this.Sdp.Parse(Content);
                }
            }

            return true;
        }

        /// <summary>
        /// Returns this instance as a <see cref="string"/>
        /// </summary>
        /// <returns>this instance as a <see cref="string"/></returns>
        public override string ToString()
        {
            System.Text.StringBuilder buffer = new System.Text.StringBuilder("");

            buffer.Append(string.Format("{0}", RequestLine));

            for (int index = 0, count2 = this.Headers.Count; index < count2; index++)
                buffer.Append(string.Format("{0}", this.Headers[index]));

            for (int index = 0, count2 = this.GenericHeaders.Count; index < count2; index++)
                buffer.Append(string.Format("{0}", this.GenericHeaders[index]));

            // A blank line always ends the headers; the body follows it only when content is
            // flagged and an Sdp is present.
            if (this.HasMessageContent && Sdp != null)
                buffer.Append(string.Format("{0}{1}", ParserHelper.CarriageReturnLineFeed, Sdp));
            else
                buffer.Append(ParserHelper.CarriageReturnLineFeed);

            return buffer.ToString();
        }
    }
}
