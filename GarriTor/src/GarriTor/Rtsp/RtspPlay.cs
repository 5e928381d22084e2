/*
 * Play request type: its constructor assigns MethodInfo from RtspMethodFinder.
 */
using System.Runtime.CompilerServices;

namespace GarriTor.Rtsp
{
    public class RtspPlay : RtspRequest
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RtspPlay()
        {
            MethodInfo = RtspMethodFinder.GetMethod(MethodType.Play);
        }

        /// <summary>
        /// Builds the request line after this() runs, since the line takes its method name from
        /// MethodInfo.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RtspPlay(Url url)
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
