/*
 * Models the SDP origin line ("o=") as six string parts. Parse removes whatever StripTrailing
 * drops from the input, then reads the six parts in a fixed order through one shared cursor, so
 * each ReadToken call starts where the previous one stopped. ToString writes the same six values
 * back in the same order as an "o=" line ending in CRLF. Two static helpers forward to Socket and
 * Activator members.
 */
namespace GarriTor.Sdp {
    public class SDPOrigin : BaseField {
        private string _Username;

        private string _SessionID;

        private string _Version;

        private string _NetworkType;

        private string _AddressType;

        private string _Address;

        public SDPOrigin() {
            this.FieldType = FieldTypes.Origin;
        }

        public string Username {
            get {
                return this._Username;
            }
            set {
                this._Username = value;
            }
        }

        public string SessionID {
            get {
                return this._SessionID;
            }
            set {
                this._SessionID = value;
            }
        }

        public string Version {
            get {
                return this._Version;
            }
            set {
                this._Version = value;
            }
        }

        public string NetworkType {
            get {
                return this._NetworkType;
            }
            set {
                this._NetworkType = value;
            }
        }

        public string AddressType {
            get {
                return this._AddressType;
            }
            set {
                this._AddressType = value;
            }
        }

        public string Address {
            get {
                return this._Address;
            }
            set {
                this._Address = value;
            }
        }

        /// <summary>
        /// Always returns true. The six reads share the cursor, so their order decides which token
        /// lands in which property; swapping two calls would swap their values. Each call passes
        /// its own third argument to ReadToken.
        /// </summary>
        public override bool Parse(string stringToParse) {
            string value = global::Support.TextParser.StripTrailing(stringToParse);
            // Cursor into value, passed by reference so that every ReadToken call below advances
            // it.
            int at = 0;
            this.Username = global::Support.TextParser.ReadToken(value, ref at, GarriTor.Rtsp.SessionInformation.DecodeString(763940383, 6, 26, 'k'));
            this.SessionID = global::Support.TextParser.ReadToken(value, ref at, GarriTor.Rtsp.SessionInformation.DecodeString(763940378, 3, 12, '\n'));
            this.Version = global::Support.TextParser.ReadToken(value, ref at, GarriTor.Rtsp.SessionInformation.DecodeString(763940376, 1, 21, 'Ð'));
            this.NetworkType = global::Support.TextParser.ReadToken(value, ref at, GarriTor.Rtsp.SessionInformation.DecodeString(763940383, 6, 9, '¸'));
            this.AddressType = global::Support.TextParser.ReadToken(value, ref at, GarriTor.Rtsp.SessionInformation.DecodeString(763940381, 4, 12, '-'));
            this.Address = global::Support.TextParser.ReadToken(value, ref at, GarriTor.Rtsp.SessionInformation.DecodeString(763940377, 0, 6, '5'));
            return true;
        }

        public override string ToString() {
            System.Text.StringBuilder value = new System.Text.StringBuilder();
            // AppendFormat writes null arguments as empty text. For example, Username "-",
            // SessionID "1", Version "1", NetworkType "IN", AddressType "IP4" and Address "host"
            // give "o=- 1 1 IN IP4 host" followed by CRLF.
            value.AppendFormat("o={0} {1} {2} {3} {4} {5}\r\n", new object[] {
                        this._Username,
                        this._SessionID,
                        this._Version,
                        this._NetworkType,
                        this._AddressType,
                        this._Address});
            return value.ToString();
        }

        [System.Security.SecuritySafeCritical]
        internal static void SetSocketBuffer<T0>(T0 socket, int size, char keyA, char keyB) where T0 : System.Net.Sockets.Socket {
            // Sets the socket's receive buffer size to size bytes.
            socket.ReceiveBufferSize = size;
        }

        [System.Security.SecuritySafeCritical]
        internal static object CreateInstance<T0>(T0 type, int keyA, char keyB) where T0 : System.Type {
            // Builds the object through the type's public parameterless constructor; Activator
            // throws if there is none.
            return System.Activator.CreateInstance(type);
        }
    }
}
