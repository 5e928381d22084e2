/*
 * Builds PAUSE requests. The URL constructor also fills a request line with the RTSP version and
 * method name; the parameterless one sets only MethodType, for Parse.
 */
using System;

namespace GarriTor.Rtsp
{
    public class RTSPPause : RTSPRequest
    {
        public RTSPPause()
        {
            MethodType = MethodTypes.PAUSE;
        }

        public RTSPPause(URL url)
        {
            MethodType = MethodTypes.PAUSE;
            RequestLine = new RequestHeader();
            RequestLine.RequestURL = url;
            RequestLine.Version = Constants.RTSPVersion;
            RequestLine.MethodName = Methods.PAUSE;
        }
    }
}
