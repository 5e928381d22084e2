/*
 * Lets callers read an HTTP error response without handling an exception: a WebException is caught
 * and its Response is returned. That value is null when the failure produced no response, and a
 * null request throws.
 */
using System;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;

namespace GarriTor.Rtsp.Extensions
{
    internal static class WebRequestExtensions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static WebResponse GetResponseWithoutException(this WebRequest request)
        {
            if (request == null)
            {
                throw new ArgumentNullException(StringTable.Get(35434));
            }
            try
            {
                return request.GetResponse();
            }
            catch (WebException e)
            {
                return e.Response;
            }
        }
    }
}
