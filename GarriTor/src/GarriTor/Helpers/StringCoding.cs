using System;
using System.Text;

namespace GarriTor.Helpers
{
    /// <summary>
    /// Text encodings for HTTP/RTSP Basic authentication.
    /// </summary>
    public static class StringCoding
    {
        /// <summary>
        /// Base64 of the UTF-8 text.
        /// </summary>
        public static string ToBase64(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }

        /// <summary>
        /// The bytes of a base64 value, such as an SDP sprop parameter set.
        /// </summary>
        public static byte[] FromBase64ToByteArray(string base64)
        {
            return Convert.FromBase64String(base64);
        }
    }
}
