/*
 * Fetches HTTP content as a stream. It returns null instead of throwing when the status is not 200
 * OK or when the request fails.
 */
using System;
using System.Threading.Tasks;
using System.Net.Http;
using System.Net;
using System.IO;

namespace GarriTor.Devices.Chromecast
{
    internal static class WebHelper
    {
        public async static Task<Stream> GetHttpStreamAsync(Uri url)
        {
            try
            {
                HttpClient client = new HttpClient();
                HttpResponseMessage response = await client.GetAsync(url);
                // Only exactly 200 counts as success; other success codes such as 204 also yield
                // null.
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    return await response.Content.ReadAsStreamAsync();
                }
                else return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// String overload. The Uri is built before the try block, so a malformed URL throws
        /// instead of producing null.
        /// </summary>
        public static async Task<Stream> GetHttpStream(string url)
        {
            return await GetHttpStreamAsync(new Uri(url));
        }
    }
}
