/*
 * Represents an RTSP DESCRIBE request. The parameterless constructor only sets the method type,
 * while the URL overload also builds a new request line holding the URL, Constants.RTSPVersion and
 * the method name.
 */
using System;
namespace GarriTor.Rtsp
{
    public class RTSPDescribe : RTSPRequest
    {
        public RTSPDescribe()
            : base()
        {
            base.MethodType = MethodTypes.DESCRIBE;
        }

        public RTSPDescribe(URL url)
            : base()
        {
            base.MethodType = MethodTypes.DESCRIBE;
            base.RequestLine = new RequestHeader();
            base.RequestLine.RequestURL = url;
            base.RequestLine.Version = Constants.RTSPVersion;
            base.RequestLine.MethodName = "DESCRIBE";
        }

    }
}
