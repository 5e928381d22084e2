/*
 * A Redirect request; constructing it looks up MethodInfo for MethodType.Redirect.
 */
using System.Runtime.CompilerServices;

namespace GarriTor.Rtsp
{
    public class RtspRedirect : RtspRequest
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RtspRedirect()
        {
            MethodInfo = RtspMethodFinder.GetMethod(MethodType.Redirect);
        }

        /// <summary>
        /// Depends on the chained this() call, because the request line takes its method name from
        /// MethodInfo and its version from RtspConstants.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RtspRedirect(Url url)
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
