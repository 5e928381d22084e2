/*
 * Represents an RTSP GET_PARAMETER request. The parameterless constructor only sets the method
 * type, while the URL overload also builds a new request line holding the URL,
 * Constants.RTSPVersion and the method name.
 */
using System;
namespace GarriTor.Rtsp
{
    public class RTSPGetParameter : RTSPRequest
    {
        public RTSPGetParameter()
            : base()
        {
            base.MethodType = MethodTypes.GET_PARAMETER;
        }

        public RTSPGetParameter(URL url)
            : base()
        {
            base.MethodType = MethodTypes.GET_PARAMETER;
            base.RequestLine = new RequestHeader();
            base.RequestLine.RequestURL = url;
            base.RequestLine.Version = Constants.RTSPVersion;
            base.RequestLine.MethodName = "GET_PARAMETER";
        }

    }
}
