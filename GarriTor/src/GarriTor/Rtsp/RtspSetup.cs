/*
 * Setup request type; the default constructor sets MethodInfo through RtspMethodFinder.
 */
using System.Runtime.CompilerServices;

namespace GarriTor.Rtsp
{
    public class RtspSetup : RtspRequest
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RtspSetup()
        {
            MethodInfo = RtspMethodFinder.GetMethod(MethodType.Setup);
        }

        /// <summary>
        /// Chaining to this() makes sure MethodInfo is assigned before its method name is copied
        /// into the request line.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RtspSetup(Url url)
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
