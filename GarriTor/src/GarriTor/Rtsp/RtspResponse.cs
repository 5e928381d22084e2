using System.Linq;

namespace GarriTor.Rtsp
{
    public class RtspResponse
        : BaseMessage
    {
        private GarriTor.Sdp.IMessageAppendix sdp;

        /// <summary>
        /// constructor
        /// </summary>
        public RtspResponse()
            : base()
        {
            MessageType = MessageType.Response;
        }


        /// <summary>
        /// gets / sets the response line
        /// </summary>
        public ResponseHeader ResponseLine { get; set; }

        /// <summary>
        /// Gets or sets the Sdp associated with this RtspResponse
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

                // As with requests, an existing Content-Length is kept when the body is replaced,
                // and clearing the body removes both length and type headers.
                if (FindHeader(HeaderType.ContentLength) == null && sdp != null)
                {
                    string messageContent = sdp.ToString();
                    ContentLength lengthHeader = new ContentLength() { Length = System.Text.Encoding.UTF8.GetByteCount(messageContent) };
                    this.Headers.Add(lengthHeader);

                    if (FindHeader(HeaderType.ContentType) == null)
                    {
                        ContentType contentTypeHeader = new ContentType() { Content = "application/sdp" };
                        this.Headers.Add(contentTypeHeader);
                    }
                }
                if (sdp == null)
                {
                    DeleteHeader(HeaderType.ContentLength);
                    DeleteHeader(HeaderType.ContentType);
                }
            }
        }

        /// <summary>
        /// Only status code 200 counts as OK; other 2xx codes and a missing response line give
        /// false.
        /// </summary>
        public bool IsOk => ResponseLine?.ResponseCode == 200;
        
        /// <summary>
        /// Parses the specified rtsp response
        /// </summary>
        /// <param name="stringToparse">The rtsp response to parse</param>
        public override bool Parse(string stringToparse)
        {
            ParseHeaderStringList(stringToparse);

            if (this.StringHeaders.Count == 0)
                return false;

            // A status line that does not parse rejects the message and leaves ResponseLine
            // unchanged.
            string responseLine = this.StringHeaders.First();
            ResponseHeader header = new ResponseHeader();
            if (!header.Parse(responseLine))
                return false;
            ResponseLine = header;


            for (int index = 1; index < this.StringHeaders.Count; index++)
            {
                string headerData = this.StringHeaders[index];
                BaseHeader parsedHeader = ParseHeader(headerData);
                if (parsedHeader != null)
                    this.Headers.Add(parsedHeader);
            }

            if (this.HasMessageContent)
            {
                // A body is only parsed when a Content-Type header exists; without one, Parse
                // returns true and Sdp stays unset.
                ContentType contentType = FindHeader(HeaderType.ContentType) as ContentType;
                if (contentType != null)
                {
                    // Only a body with a known content type, compared without parameters or case,
                    // is parsed as a session description; any other body is accepted as it is.
                    if (!StaticConfiguration.ContentTypeExists(contentType.Content.Split(';')[0].Trim().ToLowerInvariant()))
                        return true;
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
            // Rendering holds messageLock so that the header lists are read under the same lock.
            lock (messageLock)
            {
                System.Text.StringBuilder buffer = new System.Text.StringBuilder("");

                buffer.Append(string.Format("{0}", ResponseLine));

                for (int index = 0, count = this.Headers.Count; index < count; index++)
                {
                    BaseHeader header = this.Headers[index];
                    buffer.Append(string.Format("{0}", header));
                }

                for (int index = 0, count = this.GenericHeaders.Count; index < count; index++)
                    buffer.Append(string.Format("{0}", this.GenericHeaders[index]));

                // The blank line ending the headers is always written, followed by the body only
                // when content is flagged and an Sdp is present.
                if (this.HasMessageContent && Sdp != null)
                    buffer.Append(ParserHelper.CarriageReturnLineFeed + Sdp.ToString());
                else
                    buffer.Append(ParserHelper.CarriageReturnLineFeed);

                return buffer.ToString();
            }
        }

        /// <summary>
        /// Creates a RtspResponse from the provided RtspRequest, changing the response code and copying
        /// any appropriate headers.
        /// </summary>
        /// <param name="request">The request to base the response on.</param>
        /// <param name="responseCode">The response code.</param>
        /// <param name="optionalSdp">The optional Sdp to add to the RtspResponse.</param>
        /// <param name="optionalHeaders">The optional Response BaseHeaders</param>
        /// <returns>The <see cref="RtspResponse"/>, or null if the request failed to be converted to a response.</returns>
        public static RtspResponse CreateFrom(RtspRequest request, int responseCode, GarriTor.Sdp.SdpMessage optionalSdp, params BaseHeader[] optionalHeaders)
        {
            // The request is rendered and parsed again so that the response gets its own header
            // objects and not those of the caller's request.
            RtspRequest copy = new RtspRequest();
            if (!copy.Parse(request.ToString()))
                return null;

            RtspResponse response = new RtspResponse()
            {
                ResponseLine = ResponseHeader.Create(responseCode)
            };

            BaseHeader session = copy.FindHeader(HeaderType.Session);
            BaseHeader cSeq = copy.FindHeader(HeaderType.Cseq);
            // CSeq must be echoed in every reply, so a request without it gives null instead of a
            // response.
            if (cSeq == null)
                return null;

            // Session goes first when present, then CSeq, then the optional headers in the order
            // given; duplicates are not checked.
            if (session != null)
                response.Headers.Add(session);
            response.Headers.Add(cSeq);

            foreach (var header in optionalHeaders)
                response.Headers.Add(header);


            if (optionalSdp != null)
            {
                // Setting Sdp adds the length and type headers, and HasMessageContent must also be
                // set or ToString leaves the body out.
                response.Sdp = optionalSdp;
                response.HasMessageContent = true;
            }
            return response;
        }
    }
}
