/*
 * Creates a GetParameter request, taking its method info from RtspMethodFinder.
 */
using System.Runtime.CompilerServices;

namespace GarriTor.Rtsp
{
    public class RtspGetParameter : RtspRequest
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RtspGetParameter()
        {
            MethodInfo = RtspMethodFinder.GetMethod(MethodType.GetParameter);
        }

        /// <summary>
        /// The this() call must run first: it sets MethodInfo, and the request line below copies
        /// MethodInfo.MethodName along with the given url.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RtspGetParameter(Url url)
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
