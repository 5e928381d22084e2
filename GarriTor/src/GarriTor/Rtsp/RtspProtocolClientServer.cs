using System;
using System.Text;
using System.Text.RegularExpressions;

namespace GarriTor.Rtsp
{
    /// <Summary>
    /// Class to hold Transport Header, e.g.:
    /// Transport: RTP/AVP/TCP;unicast;interleaved=0-1;ssrc=1B66F2A3
    /// </Summary>
    public class Transport : BaseHeader
    {
        /// <summary>
        /// The RTP profile token, as in "RTP/AVP/TCP".
        /// </summary>
        public const string RtpAvp = "RTP/AVP";

        private string mTtl;
        private string mInterleaved;
        private string mDestination;
        private string mPort;
        private string mSsrc;
        private string mSource;
        private string mServerPort;
        private string mClientPort;
        private string mMode;
        private string mScheme;
        private string mTransportProtocol;

        public Transport()
        {
            this.HeaderType = HeaderType.Transport;
            //Defaults
            Scheme = StringTable.Get(30880);
            TransportProtocol = StringTable.Get(26856);
            Mode = StringTable.Get(30898);

            // ToString reads Length on these fields, so they start empty rather than null; a field
            // left empty is left out of the header text.
            ServerPort = "";
            ClientPort = "";
            Source = "";
            Ssrc = "";
            Port = "";
            Destination = "";
            Interleaved = "";
        }


        /// <summary>
        /// Ttl is neither set in the constructor nor written by ToString or read by Parse.
        /// </summary>
        public string Ttl { get { return mTtl; } set { mTtl = value; } }
        public string Interleaved { get { return mInterleaved; } set { mInterleaved = value; } }
        public string Destination { get { return mDestination; } set { mDestination = value; } }
        public string Port { get { return mPort; } set { mPort = value; } }
        public string Ssrc { get { return mSsrc; } set { mSsrc = value; } }
        public string Source { get { return mSource; } set { mSource = value; } }
        public string ServerPort { get { return mServerPort; } set { mServerPort = value; } }
        public string ClientPort { get { return mClientPort; } set { mClientPort = value; } }
        public string Mode { get { return mMode; } set { mMode = value; } }
        public string Scheme { get { return mScheme; } set { mScheme = value; } }
        public string TransportProtocol { get { return mTransportProtocol; } set { mTransportProtocol = value; } }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder("Transport: ");

            // The protocol and scheme are always written first, e.g. protocol "RTP/AVP" with scheme
            // "TCP" gives "Transport: RTP/AVP/TCP".
            sb.Append(TransportProtocol + "/" + Scheme);


            // Parameters are written in a fixed order, which need not match the order they were
            // parsed in; only fields with text are written.
            if (ClientPort.Length > 0)
            {
                sb.Append(";client_port=" + ClientPort);
            }

            if (ServerPort.Length > 0)
            {
                sb.Append(";server_port=" + ServerPort);
            }

            if (Mode.Length > 0)
            {
                sb.Append(";mode=" + Mode);
            }

            if (Source.Length > 0)
            {
                sb.Append(";source=" + Source);
            }

            if (Ssrc.Length > 0)
            {
                sb.Append(";ssrc=" + Ssrc);
            }

            if (Port.Length > 0)
            {
                sb.Append(";port=" + Port);
            }

            if (Destination.Length > 0)
            {
                sb.Append(";destination=" + Destination);
            }

            if (Interleaved.Length > 0)
            {
                sb.Append(";interleaved=" + Interleaved);
            }

            sb.Append(ParserHelper.CarriageReturnLineFeed);
            return sb.ToString();
        }


        /// <summary>
        /// Parse expects the value after "Transport:", with its name already removed, because
        /// TransportProtocol is taken from the start of the value: "RTP/AVP" when the value starts
        /// with it and a lower transport, otherwise everything up to the first "/".
        /// </summary>
        public override bool Parse(string line)
        {
           
           
            int index = 0;

            string nextString = ParserHelper.StripStringFromTerminationCharacters(line);


            TransportProtocol = ParserHelper.NextStringByToken(nextString, ref index, "/");

            // Only a literal, case-sensitive "RTP/AVP" anywhere in the line sets the scheme; any
            // other line falls back to the constructor default.
            if (nextString.IndexOf("RTP/AVP", StringComparison.Ordinal) != -1)
            {
                Scheme = "RTP/AVP";
            }
            else
            {
                Scheme = StringTable.Get(30880);
            }

            // A profile with a lower transport, such as "RTP/AVP/TCP", gives protocol "RTP/AVP" and
            // scheme "TCP", which ToString writes back in that order.
            string spec = nextString.Split(';')[0].Trim();
            if (spec.StartsWith(RtpAvp + "/", StringComparison.Ordinal))
            {
                TransportProtocol = RtpAvp;
                Scheme = spec.Substring(RtpAvp.Length + 1);
            }


            // Each key missing from the line is set to whatever FindKeyValue gives for a missing
            // key, and the previous value is replaced rather than kept. A key counts only after a
            // ';' and any white space after it (so "port" is not found inside "client_port") and its
            // value ends at the next ';'.
            string parameters = Regex.Replace(nextString, @";[ \t]+", ParserHelper.SemiColon);
            string Value(string key) { int at = 0; return ParserHelper.FindKeyValue(parameters, ref at, ParserHelper.SemiColon + key, ParserHelper.SemiColon); }
            ClientPort = Value(StringTable.Get(31146));
            ServerPort = Value(StringTable.Get(31172));
            Mode = Value(StringTable.Get(31198));
            Source = Value("source");
            Ssrc = Value("ssrc");
            Port = Value("port");
            Destination = Value("destination");
            Interleaved = Value("interleaved");

            // Always reports success, even when no key was found.
            return true;
        }


    }

    /// <Summary>
    /// Class to hold User Agent Header
    /// e.g. User-Agent: RealMedia Player Version 5.0.3.0 (win32)
    /// </Summary>
    public class UserAgent : BaseHeader
    {
        private string mName;

        public UserAgent()
        {
            this.HeaderType = HeaderType.UserAgent;
            Name = StringTable.Get(31288) + MediaSuite.Version;
        }

        public string Name { get { return mName; } set { mName = value; } }

        public override string ToString()
        {
            return StringTable.Get(31328) + Name + ParserHelper.CarriageReturnLineFeed;
        }

        public override bool Parse(string line)
        {
            int index = 0;
            string strippedLine = ParserHelper.StripStringFromTerminationCharacters(line);

            // The name is everything up to a carriage return, which termination stripping may
            // already have removed, so the whole remaining line becomes the name.
            Name = ParserHelper.NextStringByToken(strippedLine, ref index, ParserHelper.CarriageReturn);

            return true;
        }

    }

    /// <Summary>
    /// Parser for WWW-Authenticate header
    /// e.g.s:
    /// WWW-Authenticate: Basic realm="mydomain"
    /// WWW-Authenticate: Digest realm="testrealm@host.com", nonce="dcd98b7102dd2f0e8b11d0f600bfb0c093"
    /// </Summary>
    public class WwwAuth : BaseHeader
    {
        private AuthenticationType mAuthType;
        private string mRealm;
        private string mNonce;

        public WwwAuth()
        {
            this.HeaderType = HeaderType.WwwAuth;
            // Digest is the default, so a header that has not been parsed is written with realm
            // and nonce.
            this.AuthenticationType = AuthenticationType.Digest;
            Nonce = "";
        }

        public AuthenticationType AuthenticationType { get { return mAuthType; } set { mAuthType = value; } }
        public string Realm { get { return mRealm; } set { mRealm = value; } }
        public string Nonce { get { return mNonce; } set { mNonce = value; } }


        /// <summary>
        /// The Basic form writes only the realm; every other type, Unknown included, is written
        /// with realm and nonce.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(StringTable.Get(31356));

            if (AuthenticationType == AuthenticationType.Basic)
            {
                sb.AppendFormat(StringTable.Get(31396), ParserHelper.Quote(Realm), ParserHelper.CarriageReturnLineFeed);
                return sb.ToString();
            }
            else
            {
                sb.AppendFormat(StringTable.Get(31436), ParserHelper.Quote(Realm), ParserHelper.Quote(Nonce), ParserHelper.CarriageReturnLineFeed);
                return sb.ToString();
            }
        }

        public override bool Parse(string line)
        {

            string strippedLine = ParserHelper.StripStringFromTerminationCharacters(line);
            strippedLine = strippedLine.Trim();


            int index = 0;
            // The scheme word is upper-cased before it is compared, so "basic" and "Basic" both
            // match.
            string nextString = ParserHelper.NextStringByToken(strippedLine, ref index, " ").ToUpper();

            if (nextString == StringTable.Get(29870))
            {
                this.AuthenticationType = AuthenticationType.Basic;
            }
            else if (nextString == StringTable.Get(29884))
            {
                this.AuthenticationType = AuthenticationType.Digest;
            }
            else
            {
                this.AuthenticationType = AuthenticationType.Unknown;
                return false;   //Neither Basic nor Digest
            }

            // The key searches restart from the beginning of the line, since the scheme token
            // moved index forward.
            index = 0;

            // A null realm means the key was absent; the surrounding quotes are removed only after
            // that check.
            this.Realm = ParserHelper.FindKeyValue(strippedLine, ref index, StringTable.Get(29900), ParserHelper.CarriageReturnLineFeed);
            if (Realm == null)
            {
                return false; //We need a realm in there
            }
            else
            {
                //Remove the '"'
                this.Realm = ParserHelper.TrimBy(this.Realm, "\"");
            }

            // Basic challenges carry no nonce, so Nonce keeps its earlier value, empty by default.
            if (AuthenticationType == AuthenticationType.Basic) return true;

            index = 0;
            this.Nonce = ParserHelper.FindKeyValue(strippedLine, ref index, StringTable.Get(29914), ParserHelper.CarriageReturnLineFeed);
            if (Nonce == null)
            {
                return false; //We need a Nonce in there
            }
            else
            {
                //Remove the '"'
                this.Nonce = ParserHelper.TrimBy(this.Nonce, "\"");
            }

            return true;
        }
    }
}
