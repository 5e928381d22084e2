/*
 * A Pause request, with method info looked up by MethodType.Pause.
 */
using System.Runtime.CompilerServices;

namespace GarriTor.Rtsp
{
    public class RtspPause : RtspRequest
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RtspPause()
        {
            MethodInfo = RtspMethodFinder.GetMethod(MethodType.Pause);
        }

        /// <summary>
        /// Relies on this() having set MethodInfo before the request line is built from url,
        /// RtspVersion and the method name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RtspPause(Url url)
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
