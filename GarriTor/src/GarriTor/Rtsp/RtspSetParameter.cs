/*
 * Builds a SetParameter request, with MethodInfo supplied by RtspMethodFinder.
 */
using System.Runtime.CompilerServices;

namespace GarriTor.Rtsp
{
    public class RtspSetParameter : RtspRequest
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RtspSetParameter()
        {
            MethodInfo = RtspMethodFinder.GetMethod(MethodType.SetParameter);
        }

        /// <summary>
        /// After this() sets MethodInfo, the request line combines the given url,
        /// RtspConstants.RtspVersion and MethodInfo's method name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RtspSetParameter(Url url)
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
