/*
 * A Teardown request whose MethodInfo is looked up from RtspMethodFinder when it is constructed.
 */
using System.Runtime.CompilerServices;

namespace GarriTor.Rtsp
{
    public class RtspTeardown : RtspRequest
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RtspTeardown()
        {
            MethodInfo = RtspMethodFinder.GetMethod(MethodType.Teardown);
        }

        /// <summary>
        /// this() runs before the body, so the request line can take MethodInfo.MethodName together
        /// with url and the RTSP version.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RtspTeardown(Url url)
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
