/*
 * Models an RTSP response. Parse fills the status line and headers from raw text and, when the
 * message has content and a Content-Type header, parses the body as SDP. ToString writes these
 * parts back in that order. CreateFrom builds a reply to a request by carrying over its Session
 * and CSeq headers, and the Sdp setter keeps the headers that describe the body in step with the
 * attached body.
 */
using System;
using System.Text;
using GarriTor.Sdp;

namespace GarriTor.Rtsp
{
	public class RTSPResponse : BaseMessage
	{
        #region Consructor

        public RTSPResponse()
            : base()
        {
            this.MessageType = MessageTypes.RESPONSE;
        }

		#endregion

		#region Private Data Member

		ResponseHeader responseLine;
		IMessageAppendix sdp;
	
		#endregion

		#region Public Properties

		public ResponseHeader ResponseLine
		{
			get { return responseLine; }
			set { responseLine = value; }
		}

		public IMessageAppendix Sdp
		{
			get { return sdp; }
			set
			{
				sdp = value;

				// Headers are added only when the message has no Content-Length yet, so one
				// already parsed or supplied is kept. The length is the character count of the
				// body text, so a 120-character SDP gives Content-Length 120.
				if(FindHeader(HeaderTypes.CONTENT_LENGTH) == null && sdp != null)
				{
					ContentLength contentLenthHeader = new ContentLength();
					contentLenthHeader.Length = sdp.ToString().Length;
					AddBaseHeader(contentLenthHeader);

					// Content-Type is filled in only alongside a newly added Content-Length, and
					// only if it is absent.
					if (FindHeader(HeaderTypes.CONTENT_TYPE) == null)
					{
						ContentType contentTypeHeader = new ContentType();
						contentTypeHeader.Content = DynamicConfigurations.SdpContentType;
						AddBaseHeader(contentTypeHeader);
					}
				}

				// Clearing the body removes both headers so the message does not announce content
				// it no longer carries; hasContent is not changed here.
				if (sdp == null)
				{
					DeleteHeader(HeaderTypes.CONTENT_LENGTH);
					DeleteHeader(HeaderTypes.CONTENT_TYPE);
				}
					
			}
		}

        public bool IsOK
        {
            get
            {
                if (ResponseLine == null)
                    return false;

                // Only code 200 counts as OK, so 201 or 204 give false.
                return ResponseLine.ResponseCode == 200;
            }
        }
		#endregion

        #region Public Method

        public override bool Parse(string stringToparse)
        {
           //Parse string headers
           ParseHeaderStringList(stringToparse);
            
            //Region: Create header object
            //Start handler
        
            int headersCount = StringHeaderCount;
            // The first string header is the status line, so an empty header list cannot be a
            // response.
            if (headersCount == 0)
                return false;
            
            //Region: Parse response line
            //Start handler

            string headerString = this.get_StringHeaders(0);
            ResponseHeader responseLine = new ResponseHeader();
            if(!responseLine.Parse(headerString))
                return false;
           
            this.ResponseLine=responseLine;

            //End handler
            //End Region: Parse response line


            int headerIndex = 1;

            for (; headerIndex < headersCount; headerIndex++)
            {
                //Start handler
                string header = this.get_StringHeaders(headerIndex);
                // Parsed results that are not BaseHeader instances are dropped without failing the
                // parse.
                object outputHeader = ParseHeader(header);
                if (outputHeader is BaseHeader)
                    AddBaseHeader(outputHeader as BaseHeader);
               
                //End handler
            }

            // Without content, or without a Content-Type header, the parse succeeds and Sdp stays
            // unset.
            if(hasContent==false)
                return true;
          
           
            ContentType contentType = FindHeader(HeaderTypes.CONTENT_TYPE) as ContentType;
            if (contentType is ContentType == false)
                return true;
            
           
            StaticConfiguration.ContentTypeExists(contentType.Content);

            // This assignment runs through the Sdp setter, which adds Content-Length and
            // Content-Type only when no Content-Length header was parsed.
            Sdp = new SDPMessage();

            // Once a body is present, the result of the whole parse is the result of the SDP
            // parse.
            return Sdp.Parse(this.Content);
            //End handler
            //End Region: Create header object   
        }
                                        
               
		/// <summary>
		///Convert to string
		///</summary>
		public override string ToString()
		{
            StringBuilder stb = new StringBuilder("");

            stb.AppendFormat("{0}", ResponseLine);
            
            //Build header string
            int HeaderCount = this.HeaderCount;
            for (int i = 0; i < HeaderCount; i++)
                stb.AppendFormat("{0}", this.get_Headers(i));

            //Build generic headers
            int GenericHeaderCount = this.GenericHeaderCount;
            for (int i = 0; i < GenericHeaderCount; i++)
                stb.AppendFormat("{0}", this.get_GenericHeaders(i));

            // The blank line that separates headers from body is written in both branches. The
            // body follows only when hasContent is set and an Sdp is attached, so an Sdp assigned
            // without hasContent is not written.
            if (hasContent == true && this.Sdp != null)
                stb.AppendFormat("{0}{1}", ParserHelper.CarriageReturnLineFeed, this.Sdp.ToString());
            else
                stb.AppendFormat("{0}", ParserHelper.CarriageReturnLineFeed);
             
            return stb.ToString();

        }

        #endregion

        #region RTSP Reposonce Factory

        /// <summary>
        /// Creates responce from RTSPRequest
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static RTSPResponse CreateFrom(RTSPRequest request, int responseCode, SDPMessage optionalSdp,
            params BaseHeader[] optionalHeaders)
        {
            //clone the request
            RTSPRequest newRequest = new RTSPRequest();
            // The response is built from a re-parsed copy of the request. Null is returned if the
            // request's text does not parse or if the copy has no CSeq header.
            if (!newRequest.Parse(request.ToString()))
                return null;
                        
            //create responce
            RTSPResponse responce = new RTSPResponse();            
            responce.ResponseLine = ResponseHeader.Create(responseCode);

            BaseHeader sessionHeader = newRequest.FindHeader(HeaderTypes.SESSION);
            BaseHeader cseqHeader = newRequest.FindHeader(HeaderTypes.CSEQ);
            if (cseqHeader == null)
                return null;

            
            //add the sequence number
            responce.AddBaseHeader(sessionHeader as BaseHeader);
            // CSeq is echoed so the client can match this response to its request.
            responce.AddBaseHeader(cseqHeader);
            
            //Add specific headers
            for (int i = 0; i < optionalHeaders.Length; i++)
                responce.AddBaseHeader(optionalHeaders[i]);

            //add the sdp file
            if (optionalSdp == null)
                return responce;
                                    
            // The setter adds the length and type headers unless optionalHeaders already supplied
            // a Content-Length. hasContent must also be set, or ToString leaves the body out.
            responce.Sdp = optionalSdp;
            responce.hasContent = true;

            return responce;
        }
        #endregion
	}
}
