using System;

namespace GarriTor.Rtsp
{
    public class RtspMessage
    {
        /// <summary>
        /// gets or sets the MessageType
        /// </summary>
        public MessageType MessageType { get; set; }
        /// <summary>
        /// Gets or sets the rtsp request, or null if the message type is a response
        /// </summary>
        public RtspRequest Request { get; set; }
        /// <summary>
        /// Gets or sets the rtsp response, or null if the message type is a request
        /// </summary>
        public RtspResponse Response { get; set; }
        /// <summary>
        /// Parses the specified <see cref="string"/>
        /// </summary>
        /// <param name="stringToParse">The <see cref="string"/> to parse</param>
        public bool Parse(string stringToParse)
        {
            // Termination characters are stripped and the text trimmed only to read the first
            // token; the untouched input is what gets passed on to the response or request parser.
            string rtspMessage = ParserHelper.StripStringFromTerminationCharacters(stringToParse).Trim();
            int indexOffset = 0;
            string keyword = ParserHelper.NextStringByToken(rtspMessage, ref indexOffset, Constants.SPACE);

            // A message whose first token equals the protocol version is a response; anything else
            // is treated as a request.
            if (keyword == RtspConstants.RtspVersion)
            {
                MessageType = MessageType.Response;
                Response = new RtspResponse();
                return Response.Parse(stringToParse);
            }

            MessageType = MessageType.Request;

            // The request class is picked by matching the first token against the registered
            // method names; an unknown method makes the parse fail, with MessageType already set
            // to Request.
            MethodInfo methodInfo = RtspMethodFinder.Methods.Find(t => t.MethodName == keyword);
            if (methodInfo == null)
                return false;

            // The created type must derive from RtspRequest or this cast throws.
            this.Request = (RtspRequest)Activator.CreateInstance(methodInfo.ClassType);
            return this.Request.Parse(stringToParse);
        }

        /// <summary>
        /// Converts this instance to a <see cref="string"/>
        /// </summary>
        /// <returns>this instance as a <see cref="string"/></returns>
        public override string ToString()
        {
            switch (MessageType)
            {
                // A message that was never parsed or assigned renders as an empty string instead
                // of throwing.
                case MessageType.Request: return this.Request?.ToString() ?? "";
                case MessageType.Response: return this.Response?.ToString() ?? "";
                default: return "";
            }
        }

        /// <summary>
        /// Gets a deep copy of this instance
        /// </summary>
        public virtual RtspMessage DeepCopy()
        {
            // The copy is made by rendering to text and parsing it again, so anything ToString
            // does not write out is not carried over, and null is returned if the text does not
            // parse.
            RtspMessage copy = new RtspMessage();
            if (!copy.Parse(this.ToString()))
                return null;
            return copy;
        }

    }
}
