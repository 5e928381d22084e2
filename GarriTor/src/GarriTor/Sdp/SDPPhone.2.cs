/*
 * Holds the SDP phone line ("p="). Parse keeps the input, minus what StripTrailing removes, as
 * PhoneNumber, and ToString writes it back as a "p=" line ending in CRLF.
 */
namespace GarriTor.Sdp {
    public class SDPPhone : BaseField {
        private string _PhoneNumber;

        public SDPPhone() {
            this.FieldType = FieldTypes.Phone;
        }

        public string PhoneNumber {
            get {
                return this._PhoneNumber;
            }
            set {
                this._PhoneNumber = value;
            }
        }

        /// <summary>
        /// Always returns true, because the number is stored as given and never checked.
        /// </summary>
        public override bool Parse(string stringToParse) {
            string value = global::Support.TextParser.StripTrailing(stringToParse);
            this.PhoneNumber = value;
            return true;
        }

        public override string ToString() {
            System.Text.StringBuilder value = new System.Text.StringBuilder();
            value.AppendFormat("p={0}\r\n", this._PhoneNumber);
            return value.ToString();
        }

        [System.Security.SecuritySafeCritical]
        internal static long ComputeMinimum(long first, long second, int keyA, int keyB) {
            // Returns the smaller of first and second.
            return System.Math.Min(first, second);
        }
    }
}
