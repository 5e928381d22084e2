/*
 * Builds OPTIONS requests. The URL constructor also fills a request line with the RTSP version and
 * method name; the parameterless one sets only MethodType, for Parse.
 */
using System;

namespace GarriTor.Rtsp
{
    public class RTSPOptions : RTSPRequest
    {
        public RTSPOptions()
        {
            MethodType = MethodTypes.OPTIONS;
        }

        public RTSPOptions(URL url)
        {
            MethodType = MethodTypes.OPTIONS;
            RequestLine = new RequestHeader();
            RequestLine.RequestURL = url;
            RequestLine.Version = Constants.RTSPVersion;
            RequestLine.MethodName = Methods.OPTIONS;
        }
    }
}
