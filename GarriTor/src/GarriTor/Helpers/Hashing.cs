using System.Security.Cryptography;
using System.Text;

namespace GarriTor.Helpers
{
    /// <summary>
    /// Hashes for HTTP/RTSP Digest authentication (RFC 2617).
    /// </summary>
    public static class Hashing
    {
        /// <summary>
        /// MD5 of the UTF-8 text, as 32 lower-case hex digits.
        /// </summary>
        public static string ToMD5HexString(string text)
        {
            using (var md5 = MD5.Create())
            {
                var hash = md5.ComputeHash(Encoding.UTF8.GetBytes(text));
                var sb = new StringBuilder(hash.Length * 2);
                foreach (var b in hash)
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }
    }
}
