/*
 * Represents an RTSP TEARDOWN request. The URL constructor also builds the request line from that
 * URL, the shared RTSP version and the method name, while the parameterless constructor leaves it
 * unset.
 */
using System;
using GarriTor.Network;

namespace GarriTor.Rtsp
{
	public class RTSPTeardown :RTSPRequest
	{
        #region Constructors


        public RTSPTeardown() :
			base()
		{
            MethodType =MethodTypes.TEARDOWN;

		}

        public RTSPTeardown(URL url) :
			base()
		{
			MethodType =MethodTypes.TEARDOWN;

			//Setup requestline
			RequestLine = new RequestHeader();
			RequestLine.RequestURL = url;
			RequestLine.Version = Constants.RTSPVersion;
			RequestLine.MethodName = MethodType.ToString();
         }  
    #endregion 	
	}
}
