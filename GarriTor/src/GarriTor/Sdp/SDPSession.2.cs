/*
 * Holds the SDP session name line ("s="). The stripped input becomes Name unchanged, and ToString
 * emits it as an "s=" line with CRLF; a null Name yields "s=" directly followed by CRLF.
 */
namespace GarriTor.Sdp {
    public class SDPSession : BaseField {
        private string _Name;

        public SDPSession() {
            this.FieldType = FieldTypes.Session;
        }

        public string Name {
            get {
                return this._Name;
            }
            set {
                this._Name = value;
            }
        }

        public override bool Parse(string stringToParse) {
            string value = global::Support.TextParser.StripTrailing(stringToParse);
            this.Name = value;
            return true;
        }

        public override string ToString() {
            System.Text.StringBuilder value = new System.Text.StringBuilder();
            value.AppendFormat("s={0}\r\n", this._Name);
            return value.ToString();
        }

        [System.Security.SecuritySafeCritical]
        internal static System.TimeSpan ToTimeSpan(double seconds, short keyA, char keyB) {
            // FromSeconds throws for NaN and for values outside the TimeSpan range.
            return System.TimeSpan.FromSeconds(seconds);
        }
    }
}
