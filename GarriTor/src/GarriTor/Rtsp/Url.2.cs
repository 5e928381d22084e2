/*
 * Holds an RTSP-style location as separate scheme, address, port, path and query parts. Parse
 * fills these parts from a string and ToString rebuilds text from them. Parse handles absolute
 * input through System.Uri and takes a separate branch for relative input, so callers read the
 * parts without parsing again. Clone copies all five parts into a new instance, and AddPathElement
 * extends Path one segment at a time.
 */
using GarriTor.MotionJpeg;

using System;
using System.Text;
using System.Threading;

namespace GarriTor.Rtsp
{
    public class URL
    {
        /// <summary>
        /// Port starts at 554, the standard RTSP port. Scheme, path, address and query take values
        /// from helper calls.
        /// </summary>
        public URL()
        {
            UriScheme = GarriTor.Timing.ThisThread.Ⴀ(1747624529, null, 0);
            Port = 554;
            Path = Support.DashUriSource.ႣႨ(null, 12, 1624528797, 0);
            Address = Support.DashUriSource.ႣႨ(null, 8, 1624528794, 7);
            Query = Support.DashUriSource.ႣႨ(null, 2, 1624528796, 1);
        }

        public URL(string url)
        {
            // The bool from Parse is dropped. A string that Parse rejects leaves some or all parts
            // unset (null strings, Port 0) without throwing.
            Parse(url);
        }

        public string UriScheme { get; set; }

        public string Address { get; set; }

        private int port;

        public int Port
        {
            get { return port; }
            set { port = value; }
        }

        private string path;

        public string Path
        {
            get { return path; }
            set { path = value; }
        }

        public string Query { get; set; }

        public override string ToString()
        {
            // The builder starts with a helper-supplied prefix. Each non-empty part is then
            // appended in the fixed order scheme, address, port, path, query.
            StringBuilder stringBuilder = new StringBuilder(Support.DashUriSource.ႣႨ(null, 14, 1624528794, 7));

            if (!string.IsNullOrEmpty(UriScheme))
            {
                HttpMJpegSource.Ⴄ<object, StringBuilder, string>(stringBuilder, Support.DecodeContext.DecodeString(null, 1018956087, null, 1), UriScheme, 100, 86);
            }
            
            if (!string.IsNullOrEmpty(Address))
            {
                HttpMJpegSource.Ⴄ<object, StringBuilder, string>(stringBuilder, SessionInformation.DecodeString(763939942, 1, 21, '|'), Address, 702, 652);
            }

            // Both 0 and -1 mean no port here. Parse stores -1 for relative input, so such URLs
            // print without a port.
            if (Port != 0 && Port !=-1)
            {
                HttpMJpegSource.Ⴄ<object, StringBuilder, string>(stringBuilder, Support.DecodeContext.DecodeString(null, 1018956095, null, 0), Port, 1013, 967);
            }
            
            if (!string.IsNullOrEmpty(Path))
            {
                HttpMJpegSource.Ⴄ<object, StringBuilder, string>(stringBuilder, SessionInformation.DecodeString(763939936, 7, 12, '·'), Path, 828, 782);
            }
            
            if (!string.IsNullOrEmpty(Query))
            {
                stringBuilder.AppendFormat(SessionInformation.DecodeString(763939936, 7, 9, '\n'), Query);
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Parses the given url and returns true if parsing went well
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public bool Parse(string url)
        {
            Uri parsedUri = null;

            try
            {
                // Input this check accepts as absolute goes straight to the plain Uri constructor.
                if (Support.UriChecker.IsValidUri(url, UriKind.Absolute, 881, 'ͫ'))
                {
                    parsedUri = new Uri(url);
                }
                else if (!string.IsNullOrEmpty(url))
                {
                    //Use the constructor that allows a UriKind. In this case,
                    //if url is a relative Uri, no exception is thrown.
                    parsedUri = new Uri(url, UriKind.RelativeOrAbsolute);
                    
                    // The relative branch sets the scheme from a helper and Port to -1 so ToString
                    // omits the port. It leaves Address and Query as they were, and Path is
                    // replaced only when the helper result is non-empty.
                    if (parsedUri.IsAbsoluteUri == false)
                    {
                        UriScheme = Support.DashUriSource.ႣႨ(null, 13, 1624528792, 5);
                        Port = -1;

                        if (!string.IsNullOrEmpty(Support.UriHelper2.Ⴓ<Uri>(parsedUri, 'E', '\u0001')))
                        {
                            Path = Support.UriHelper2.Ⴓ<Uri>(parsedUri, 'e', '!');
                        }

                        // Returns here so the absolute-URI assignments below never run for
                        // relative input.
                        return true;
                    }
                }
            }
            catch
            {
                // Any exception from Uri construction or the helpers yields false. Parts already
                // set in the relative branch keep their new values.
                return false;
            }

            // Reached as null when url is null or empty and the first check rejected it.
            if (parsedUri == null)
            {
                return false;
            }

            UriScheme = parsedUri.Scheme;
            Address = parsedUri.DnsSafeHost;
            Port = parsedUri.Port;
            Path = parsedUri.AbsolutePath;
            Query = parsedUri.Query;
            return true;
        }

        public URL Clone()
        {
            // The default constructor runs first, and all five parts are then overwritten. Strings
            // are immutable, so the copy is independent.
            var url = new URL();

            url.UriScheme = UriScheme;
            url.Address = Address;
            url.Port = Port;
            url.Path =  Path;
            url.Query = Query;

            return url;
        }

        /// <summary>
        /// Both element and Path must be non-null, since their Length is read directly. An empty
        /// element leaves Path unchanged.
        /// </summary>
        public void AddPathElement(string element)
        {
            if (element.Length == 0)
            {
                return;
            }

            // An empty Path takes the element as is, with no separator in front.
            if (Path.Length == 0)
            {
                Path = element;
                return;
            }

            //Add separator when the path does not end with /
            if (Path[Path.Length - 1] != '/')
            {
                Path += Support.Formats.ႷႰ(3, 21, 1989078200);
            }

            //Add to Path
            Path += element;
        }

        /// <summary>
        /// Returns false without waiting unless check XOR key equals 70. Otherwise it returns
        /// WaitOne's result, true only if the handle is signalled within timeout milliseconds.
        /// </summary>
        internal static bool WaitForHandle<T0>(T0 handle, int timeout, short key, char check) where T0 : WaitHandle
        {
            if (((check ^ key) - 70) != 0)
            {
                return false;
            }

            return handle.WaitOne(timeout);
        }
    }
}
