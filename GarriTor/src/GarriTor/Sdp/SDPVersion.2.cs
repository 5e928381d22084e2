/*
 * Holds the SDP protocol version line ("v="). The value is kept as stripped text with no numeric
 * check and is written back as a "v=" line ending in CRLF.
 */
namespace GarriTor.Sdp {
    public class SDPVersion : BaseField {
        private string _Version;

        public SDPVersion() {
            this.FieldType = FieldTypes.Version;
            // The default of "0" means a new instance serializes as "v=0" before any Parse call.
            this.Version = "0";
        }

        public string Version {
            get {
                return this._Version;
            }
            set {
                this._Version = value;
            }
        }

        public override bool Parse(string stringToParse) {
            string value = global::Support.TextParser.StripTrailing(stringToParse);
            this.Version = value;
            return true;
        }

        public override string ToString() {
            System.Text.StringBuilder value = new System.Text.StringBuilder();
            value.AppendFormat("v={0}\r\n", this._Version);
            return value.ToString();
        }
    }
}
