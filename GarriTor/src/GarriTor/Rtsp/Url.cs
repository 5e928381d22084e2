using System;
using System.Text;

namespace GarriTor.Rtsp
{
    /// <summary>
    /// Holds a stream address as separate parts so a caller can change one part, such as the path
    /// or the trailing track element, and rebuild the text.
    /// </summary>
    public class Url
    {
        public Url()
        {
            this.UriScheme = "rtsp";
            this.Port = 554;
            this.Path = "";
            this.Address = "";
            this.Query = "";
            this.PostPathElement = "";
        }

        /// <summary>
        /// Parse leaves any part it does not set as null, unlike the parameterless constructor,
        /// which sets empty strings and port 554.
        /// </summary>
        public Url(string url)
        {
            Parse(url);
        }

        public string UriScheme { get; set; }

        public string Address { get; set; }

        public int Port { get; set; }

        public string Path { get; set; }

        public string Query { get; set; }

        public string PostPathElement { get; set; }

        public override string ToString()
        {
            var ret = new StringBuilder("");
            if (!string.IsNullOrEmpty(this.UriScheme))
            {
                ret.Append(this.UriScheme + "://");
            }
            if (!string.IsNullOrEmpty(this.Address))
            {
                if (this.Address.Contains(":") && !this.Address.StartsWith("["))
                {
                    ret.Append("[" + this.Address + "]");
                }
                else
                {
                    ret.Append(this.Address ?? "");
                }
            }
            // Zero and -1 both mean no port, so a relative address gives no ":port" text.
            if ((this.Port != 0) && (this.Port != -1))
            {
                ret.Append(string.Format(":{0}", this.Port));
            }
            if (!string.IsNullOrEmpty(this.Path))
            {
                ret.Append(this.Path ?? "");
            }
            if (!string.IsNullOrEmpty(this.Query))
            {
                ret.Append(this.Query ?? "");
            }
            // A slash is added only when the text before the element does not already end in one,
            // so "/live" with element "track1" becomes "/live/track1".
            if (!string.IsNullOrEmpty(this.PostPathElement))
            {
                if (string.IsNullOrEmpty(this.Query))
                {
                    // This reads Path even when Path is empty, so Path must not be null at this
                    // point.
                    if (!Path.EndsWith("/"))
                    {
                        ret.Append("/");
                    }
                }
                else if (!Query.EndsWith("/"))
                {
                    ret.Append("/");
                }
                ret.Append(this.PostPathElement ?? "");
            }
            return ret.ToString();
        }

        public bool Parse(string url)
        {
            Uri uri = null;
            try
            {
                // Well-formed absolute addresses are parsed directly; other text is tried as
                // relative or absolute, and relative text is kept whole as the path.
                if (Uri.IsWellFormedUriString(url, UriKind.Absolute))
                {
                    uri = new Uri(url);
                }
                else
                {
                    if (!string.IsNullOrEmpty(url))
                    {
                        uri = new Uri(url, UriKind.RelativeOrAbsolute);

                        if (!uri.IsAbsoluteUri)
                        {
                            this.UriScheme = "";
                            // -1 marks a relative address so that ToString writes no port.
                            this.Port = -1;

                            if (!string.IsNullOrEmpty(uri.OriginalString))
                            {
                                this.Path = uri.OriginalString;
                            }

                            return true;
                        }
                    }
                }
            }
            catch
            {
                return false;
            }
            if (uri != null)
            {
                this.UriScheme  = uri.Scheme;
                // DnsSafeHost is used so an IPv6 host loses its brackets and scope marks.
                this.Address    = uri.DnsSafeHost;
                this.Port       = uri.Port;
                this.Path       = uri.AbsolutePath;
                this.Query      = uri.Query;

                return true;
            }
            return false;
        }

        public Url Clone()
        {
            return new Url
                {
                    UriScheme = this.UriScheme,
                    Address = this.Address,
                    Port = this.Port,
                    Path = this.Path,
                    Query = this.Query,
                    PostPathElement = this.PostPathElement
                };
        }

        /// <summary>
        /// An empty element changes nothing. The element must not be null, and Path must not be
        /// null either.
        /// </summary>
        public void AddPathElement(string element)
        {
            if (element.Length == 0)
            {
                return;
            }
            if (Path.Length == 0)
            {
                Path = element;
                return;
            }
            if (Path[Path.Length - 1] == '/')
            {
                Path += element;
                return;
            }
            this.Path += "/";
            this.Path += element;
        }
    }
}
