/*
 * Two string helpers: turning hex text into bytes, and joining three values cast to string behind
 * a key check.
 */
using System;

namespace Support
{
    internal static class StringExtensions
    {
        /// <summary>
        /// Reads two hex digits per byte, so "0AFF" gives {0x0A, 0xFF}. Null or empty input returns
        /// null, and an even digit count is expected.
        /// </summary>
        public static byte[] ToByteArray(this string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return null;
            }

            int len = s.Length;
            byte[] data;
            data = new byte[len / 2];
            for (int i = 0; i < len; i += 2)
            {
                data[i / 2] = Convert.ToByte(s.Substring(i, 2), 16);
            }

            return data;
        }

        internal static string ConcatThree<T0, T1, T2>(T1 first, T0 second, T2 third, int key, int check) where T0 : class where T1 : class where T2 : class
        {
            // Returns null unless check XOR key equals 8. Each argument is cast to string, so a
            // non-string object throws InvalidCastException.
            if (((check ^ key) - 8) != 0)
            {
                return null;
            }

            return string.Concat((string)(object)first, (string)(object)second, (string)(object)third);
        }
    }
}
