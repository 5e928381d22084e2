/*
 * Builds PLAY requests. The URL constructor also fills a request line with the RTSP version and
 * method name; the parameterless one sets only MethodType, for Parse.
 */
using System;

namespace GarriTor.Rtsp
{
    public class RTSPPlay : RTSPRequest
    {
        public RTSPPlay()
        {
            MethodType = MethodTypes.PLAY;
        }

        public RTSPPlay(URL url)
        {
            MethodType = MethodTypes.PLAY;
            RequestLine = new RequestHeader();
            RequestLine.RequestURL = url;
            RequestLine.Version = Constants.RTSPVersion;
            RequestLine.MethodName = Methods.PLAY;
        }
    }
}
