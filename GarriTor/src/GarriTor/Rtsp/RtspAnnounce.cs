/*
 * Builds an Announce request, with MethodInfo taken from RtspMethodFinder.
 */
using System.Runtime.CompilerServices;

namespace GarriTor.Rtsp
{
    public class RtspAnnounce : RtspRequest
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RtspAnnounce()
        {
            MethodInfo = RtspMethodFinder.GetMethod(MethodType.Announce);
        }

        /// <summary>
        /// Chains to the parameterless constructor so MethodInfo is set before the request line
        /// copies its method name next to the URL and RtspVersion.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RtspAnnounce(Url url)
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
