using System;
using System.Text;

namespace GarriTor.Helpers
{
    /// <summary>
    /// Base64 conversions for text (UTF-8) and binary values.
    /// </summary>
    public static class StringCoding
    {
        public static string ToBase64(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }

        public static byte[] FromBase64ToByteArray(string base64)
        {
            return Convert.FromBase64String(base64);
        }
    }
}
