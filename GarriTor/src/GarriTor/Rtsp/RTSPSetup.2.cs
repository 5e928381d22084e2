/*
 * Represents an RTSP SETUP request. The URL constructor also builds the request line from that
 * URL, the shared RTSP version and the method name, while the parameterless constructor leaves it
 * unset.
 */
using System;
using GarriTor.Network;
 
namespace GarriTor.Rtsp
{
	public class RTSPSetup :RTSPRequest
	{
		#region Constructors


        public RTSPSetup()
            : base()
		{
            MethodType = MethodTypes.SETUP;

		}

        public RTSPSetup(URL url)
            : base()
		{
            MethodType = MethodTypes.SETUP;

			//Setup requestline
			RequestLine = new RequestHeader();
			RequestLine.RequestURL = url;
		    RequestLine.Version = Constants.RTSPVersion;
			RequestLine.MethodName = MethodType.ToString();
		}

		#endregion 
	}
}
