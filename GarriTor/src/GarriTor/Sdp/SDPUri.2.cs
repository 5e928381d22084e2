/*
 * Holds the SDP URI line ("u="). Parse stores the stripped input, and ToString writes it back as a
 * "u=" line ending in CRLF.
 */
namespace GarriTor.Sdp {
    public class SDPUri : BaseField {
        public SDPUri() {
            this.FieldType = FieldTypes.Uri;
        }

        /// <summary>
        /// Uri is kept in the inherited FieldName rather than in a field of its own, so setting
        /// either one changes the other.
        /// </summary>
        public string Uri {
            get {
                return this.FieldName;
            }
            set {
                this.FieldName = value;
            }
        }

        public override bool Parse(string stringToParse) {
            string value = global::Support.TextParser.StripTrailing(stringToParse);
            this.Uri = value;
            return true;
        }

        public override string ToString() {
            System.Text.StringBuilder value = new System.Text.StringBuilder();
            value.AppendFormat("u={0}\r\n", this.Uri);
            return value.ToString();
        }

        [System.Security.SecuritySafeCritical]
        internal static System.Net.Sockets.SocketError GetSocketError<T0>(T0 args, short keyA, short keyB) where T0 : System.Net.Sockets.SocketAsyncEventArgs {
            // Returns the result code that the asynchronous socket operation left in args.
            return args.SocketError;
        }
    }
}
