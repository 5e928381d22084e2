/*
 * A Describe request whose method info is looked up from RtspMethodFinder.
 */
using System.Runtime.CompilerServices;

namespace GarriTor.Rtsp
{
    public class RtspDescribe : RtspRequest
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RtspDescribe()
        {
            MethodInfo = RtspMethodFinder.GetMethod(MethodType.Describe);
        }

        /// <summary>
        /// Calling this() first sets MethodInfo, whose method name the request line reuses beside
        /// url and the RTSP version.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RtspDescribe(Url url)
            : this()
        {
            RequestLine = new RequestHeader
            {
                RequestUrl = url,
                Version = RtspConstants.RtspVersion,
                MethodName = MethodInfo.MethodName,
            };
        }
    }
}
