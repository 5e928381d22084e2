/*
 * Builds REDIRECT requests the same way as the other request types, and also carries three
 * internal static helpers. The helpers wrap Thread.Sleep, Regex.Match and BitConverter.GetBytes,
 * and ignore their key and seed arguments.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace GarriTor.Rtsp
{
    public class RTSPRedirect : RTSPRequest
    {
        public RTSPRedirect()
        {
            MethodType = MethodTypes.REDIRECT;
        }

        public RTSPRedirect(URL url)
        {
            MethodType = MethodTypes.REDIRECT;
            RequestLine = new RequestHeader();
            RequestLine.RequestURL = url;
            RequestLine.Version = Constants.RTSPVersion;
            RequestLine.MethodName = Methods.REDIRECT;
        }

        [System.Security.SecuritySafeCritical]
        internal static void SleepWithCounter(int milliseconds, int key, short seed)
        {
            Thread.Sleep(milliseconds);
        }

        /// <summary>
        /// Both arguments are cast with as, so a non-string becomes null, and Regex.Match throws
        /// ArgumentNullException on null.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        internal static Match MatchPattern<T0, T1>(T0 input, T1 pattern, RegexOptions options, int key, int seed)
            where T0 : class
            where T1 : class
        {
            return Regex.Match(input as string, pattern as string, options);
        }

        /// <summary>
        /// Returns four bytes in the machine's byte order, as BitConverter does.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        internal static byte[] FloatToBytes(float value, int key, short seed)
        {
            return BitConverter.GetBytes(value);
        }
    }
}
