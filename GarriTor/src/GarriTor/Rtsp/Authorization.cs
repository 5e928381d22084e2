    /*
     * Builds and reads the RTSP Authorization header in Basic or Digest form. The five-argument
     * constructor copies scheme, realm and nonce from a received WWW-Authenticate header and adds
     * credentials, request path and method, and ToString then computes the response through
     * GenerateResponse. Parse goes the other way, filling Realm, Nonce, Uri, Username and Response
     * from an incoming header, but never Password.
     */
    using System;
    using System.Linq;
    using System.Text;

    namespace GarriTor.Rtsp
    {
    public class Authorization : BaseHeader
    {
        public Authorization()
        {
            HeaderType = HeaderType.Authorization;
        }

        /// <summary>
        /// Method and Uri both go into the Digest hash, so they have to match the request this
        /// header is sent with.
        /// </summary>
        public Authorization(WwwAuth wwwHeader,string requestPath, string requestMethod, string username, string password)
        {
            Username = username;
            Password = password;
            AuthenticationType = wwwHeader.AuthenticationType;
            Uri = requestPath;
            Nonce = wwwHeader.Nonce;
            Realm = wwwHeader.Realm;
            Method = requestMethod;
        }

        public AuthenticationType AuthenticationType { get; set; }
        public string Realm { get; set; }
        public string Nonce { get; set; }
        public string Uri { get; set; }
        public string Response { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string Method { get; set; }

        public override string ToString()
        {
            // Only Basic takes the short form; any other scheme, including Unknown, is written as
            // Digest.
            if (AuthenticationType == AuthenticationType.Basic)
            {
                StringBuilder sb = new StringBuilder("Authorization: ");
                sb.Append("Basic " + GenerateResponse() + ParserHelper.CarriageReturnLineFeed);
                return sb.ToString();
            }
            else
            {
                StringBuilder sb = new StringBuilder("Authorization: ");
                sb.Append("Digest ");
                sb.Append("username=" + ParserHelper.Quote(Username) + ",");
                sb.Append("realm=" + ParserHelper.Quote(Realm) + ",");
                sb.Append("nonce=" + ParserHelper.Quote(Nonce) + ",");
                sb.Append("uri=" + ParserHelper.Quote(Uri) + ",");
                sb.Append("response=" + ParserHelper.Quote(GenerateResponse()));
                sb.Append(ParserHelper.CarriageReturnLineFeed);
                return sb.ToString();
            }
        }

        /// <summary>
        /// Always recomputes from Username and Password; a Response value filled by Parse is not
        /// used here.
        /// </summary>
        public string GenerateResponse()
        {
            if (AuthenticationType == AuthenticationType.Basic)
                return Helpers.StringCoding.ToBase64(Username + ":" + Password);
            else
            {

                string a1 = Username + ":" + Realm + ":" + Password;
                string a2 = Method + ":" + Uri;
                // Digest without qop is MD5hex(MD5hex(a1):nonce:MD5hex(a2)); e.g. user u, realm r,
                // password p, method DESCRIBE and uri /s give a1 "u:r:p" and a2 "DESCRIBE:/s",
                // each hashed before joining with the nonce.
                return Helpers.Hashing.ToMD5HexString(Helpers.Hashing.ToMD5HexString(a1) + ":" + Nonce + ":" + Helpers.Hashing.ToMD5HexString(a2));
            }
        }

        public override bool Parse(string line)
        {
            string buf = ParserHelper.StripStringFromTerminationCharacters(line);

            buf = buf.Trim();
            int pos = 0;
            // The first space-delimited word is the scheme, compared case-insensitively below.
            string key = ParserHelper.NextStringByToken(buf, ref pos, " ");

            if (key.ToUpper() == "BASIC")
            {
                AuthenticationType = AuthenticationType.Basic;
            }
            else if (key.ToUpper() == "DIGEST")
            {
                AuthenticationType = AuthenticationType.Digest;
            }
            else
            {
                AuthenticationType = AuthenticationType.Unknown;
                return false;
            }

            if (AuthenticationType == AuthenticationType.Basic)
            {
                // For Basic the rest of the line is kept as the still-encoded credentials;
                // Username and Password stay unset.
                Response = ParserHelper.NextStringByToken(buf, ref pos, Environment.NewLine);
                return true;
            }
            else
            {
                // Each Digest parameter is searched from the start of the buffer, so parameter
                // order in the header does not matter.
                pos = 0;
                this.Realm = ParserHelper.FindKeyValue(buf, ref pos, "realm", ",");

                // A missing parameter fails the whole parse, but fields already read stay
                // assigned.
                if (Realm == null)
                    return false;
                Realm = ParserHelper.TrimBy(Realm, "\"");

                pos = 0;
                Nonce = ParserHelper.FindKeyValue(buf, ref pos, "nonce", ",");
                if (Nonce == null)
                    return false;
                Nonce = ParserHelper.TrimBy(Nonce, "\"");

                pos = 0;
                Uri = ParserHelper.FindKeyValue(buf, ref pos, "uri", ",");
                if (Uri == null)
                    return false;
                Uri = ParserHelper.TrimBy(Uri, "\"");


                pos = 0;
                Username = ParserHelper.FindKeyValue(buf, ref pos, "username", ",");
                if (Username == null)
                    return false;
                Username = ParserHelper.TrimBy(Username, "\"");

                pos = 0;
                Response = ParserHelper.FindKeyValue(buf, ref pos, "response", ",");
                if (Response == null)
                    return false;
                Response = ParserHelper.TrimBy(Response, "\"");

                return true;
            }


        }
    }
    }
