/*
 * Holds the SDP timing line ("t=") as a start value and a stop value. Parse reads two tokens
 * through one shared cursor, and ToString joins them with a space into a "t=" line ending in CRLF.
 */
namespace GarriTor.Sdp {
    public class SDPTime : BaseField {
        private string _StartTime;

        public SDPTime() {
            this.FieldType = FieldTypes.Time;
        }

        public string StartTime {
            get {
                return this._StartTime;
            }
            set {
                this._StartTime = value;
            }
        }

        /// <summary>
        /// StopTime has no field of its own. It reads and writes the inherited FieldValue, so any
        /// code that sets FieldValue also changes the stop time.
        /// </summary>
        public string StopTime {
            get {
                return this.FieldValue;
            }
            set {
                this.FieldValue = value;
            }
        }

        public override bool Parse(string stringToParse) {
            string value = global::Support.TextParser.StripTrailing(stringToParse);
            int at = 0;
            // StartTime must be read first, because the cursor at is shared and the second read
            // carries on from where this one stops.
            this.StartTime = global::Support.TextParser.ReadToken(value, ref at, GarriTor.Rtsp.SessionInformation.DecodeString(763940376, 1, 6, 'G'));
            this.StopTime = global::Support.TextParser.ReadToken(value, ref at, GarriTor.Rtsp.SessionInformation.DecodeString(763940382, 7, 3, 'M'));
            return true;
        }

        public override string ToString() {
            System.Text.StringBuilder value = new System.Text.StringBuilder();
            value.AppendFormat("t={0} {1}\r\n", this.StartTime, this.StopTime);
            return value.ToString();
        }

        [System.Security.SecuritySafeCritical]
        internal static int ReadFromStream<T0>(T0 stream, byte[] buffer, int offset, int count, int keyA, short keyB) where T0 : System.IO.Stream {
            // Returns how many bytes were actually read. This can be fewer than count, and it is
            // zero at the end of the stream.
            return stream.Read(buffer, offset, count);
        }
    }
}
