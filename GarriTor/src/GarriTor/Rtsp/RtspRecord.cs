/*
 * Models a Record request, getting its method info from RtspMethodFinder on construction.
 */
using System.Runtime.CompilerServices;

namespace GarriTor.Rtsp
{
    public class RtspRecord : RtspRequest
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RtspRecord()
        {
            MethodInfo = RtspMethodFinder.GetMethod(MethodType.Record);
        }

        /// <summary>
        /// this() runs first, so MethodInfo is set when the request line reads MethodName alongside
        /// url.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RtspRecord(Url url)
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
