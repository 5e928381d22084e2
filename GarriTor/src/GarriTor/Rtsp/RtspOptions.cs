/*
 * Represents an Options request; the default constructor fetches its MethodInfo from
 * RtspMethodFinder.
 */
using System.Runtime.CompilerServices;

namespace GarriTor.Rtsp
{
    public class RtspOptions : RtspRequest
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RtspOptions()
        {
            MethodInfo = RtspMethodFinder.GetMethod(MethodType.Options);
        }

        /// <summary>
        /// Chained after this(), so MethodInfo already holds the name the request line needs along
        /// with url and the version.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RtspOptions(Url url)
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
