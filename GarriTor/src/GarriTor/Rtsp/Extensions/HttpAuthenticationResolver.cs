using System.Collections.Generic;
using System.Net;

namespace GarriTor.Rtsp.Extensions
{
    /// <summary>
    /// Asks a web server which login methods it accepts, then builds the header that answers one of
    /// them.
    /// </summary>
    internal class HttpAuthenticationResolver
    {
        private int sessionCookieValue;
        private readonly string uri;

        public HttpAuthenticationResolver(string uri, int sessionCookieValue)
        {
            this.uri = uri;
            this.sessionCookieValue = sessionCookieValue;
        }

        public List<WwwAuth> Start()
        {
            var ret = new List<WwwAuth>();
            var request = (HttpWebRequest)WebRequest.Create(uri);
            request.Accept = "*/*";
            // A fresh random value is sent on each call; the value given to the constructor is not
            // used here.
            request.Headers.Add("x-sessioncookie", GarriTor.Helpers.Randomizer.NextInt.ToString());
            // An error status still yields a response here, which matters because a login
            // challenge comes in an error reply.
            var resp = request.GetResponseWithoutException();

            foreach (var header in resp.Headers)
            {
                var headerStr = header as string;
                if (headerStr.ToUpper() == "WWW-AUTHENTICATE")
                {
                    var wwwAuthenticate = new WwwAuth();
                    // Header values the parser rejects are skipped, so the list can be empty.
                    if (wwwAuthenticate.Parse(resp.Headers[headerStr]))
                    {
                        ret.Add(wwwAuthenticate);
                    }
                }
            }
            resp.Close();
            return ret;
        }

        public string GetAuthorizationString(WwwAuth wwwAuth, string requestPath, string requestMethod, NetworkCredential credential)
        {
            // An empty string means no header can be built.
            if ((wwwAuth == null) || (credential == null))
            {
                return "";
            }
            var ret = new Authorization(wwwAuth, requestPath, requestMethod, credential.UserName, credential.Password);
            return ret.ToString();
        }
    }
}
