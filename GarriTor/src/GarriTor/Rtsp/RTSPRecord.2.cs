/*
 * Builds RECORD requests. The URL constructor also fills a request line with the RTSP version and
 * method name; the parameterless one sets only MethodType, for Parse.
 */
using System;

namespace GarriTor.Rtsp
{
    public class RTSPRecord : RTSPRequest
    {
        public RTSPRecord()
        {
            MethodType = MethodTypes.RECORD;
        }

        public RTSPRecord(URL url)
        {
            MethodType = MethodTypes.RECORD;
            RequestLine = new RequestHeader();
            RequestLine.RequestURL = url;
            RequestLine.Version = Constants.RTSPVersion;
            RequestLine.MethodName = Methods.RECORD;
        }
    }
}
