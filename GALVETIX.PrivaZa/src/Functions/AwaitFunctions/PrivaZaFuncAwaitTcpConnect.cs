/*
 * Configures an awaited TCP connect with three parameters: the timeout in slot 0, the IPv4 address
 * packed into slot 1 and the port in slot 2. IP is kept as text and converted to the slot value
 * only when it parses, either in the IP setter or in Validate. The defaults are IPAddress.Any and
 * port 502.
 */
using System;
using System.Net;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Attributes;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.Validation;

 namespace GALVETIX.PrivaZa.Functions.AwaitFunctions
{
    [ElGroup(ElGroup.Actions, ElGroup.AwaitActions)]
    [ElItemLocalization(ElCulture.En, "AwaitTcpConnect", "")]
    [ElItemLocalization(ElCulture.Ru, "AwaitTcpConnect", "")]
    [XmlType("AwaitTcpConnect")]
    public class PrivaZaFuncAwaitTcpConnect : PrivaZaAwaitFunc
    {
        protected const byte IpAddressParamIdx = 1;
        protected const byte PortParamIdx = 2;
        private IPAddress m_ipAddress;

        public PrivaZaFuncAwaitTcpConnect()
            : base(SwiftAwaitFincID.TcpConnect, 3)
        {
            ResetProperty("MilisecondsTot", 0, this);

            Port = 502;
        }

        public PrivaZaParam MilisecondsTot
        {
            get { return Params[0]; }
            set
            {
                Params[0] = value;
                ResetProperty("MilisecondsTot", 0, this);
                OnPropertyChanged("MilisecondsTot");
            }
        }

        private string m_ipString = IPAddress.Any.ToString();
        [XmlAttribute]
        public string IP
        {
            get { return m_ipString; }
            set
            {
                // The string is stored even if it does not parse; ValidateIp then reports the
                // result and, on success only, updates slot 1.
                m_ipString = value;
                OnPropertyChanged("IP");
                this.OnValidated(ValidateIp());
            }
        }

        [XmlAttribute]
        public UInt16 Port
        {
            get { return (UInt16)Params[2].ParamValue; }
            set
            {
                // Port is written directly into the value of slot 2 without ResetProperty and is
                // read back by a cast to UInt16.
                Params[2].ParamValue = value;
                OnPropertyChanged("Port");
            }
        }

        private ValidationInfo ValidateIp()
        {
            var success = IPAddress.TryParse(m_ipString, out m_ipAddress);

            if (success)
            {
                var bytes = m_ipAddress.GetAddressBytes();

                // Bytes are packed big-endian with the first octet highest, so bytes 1, 2, 3, 4
                // give 0x01020304. On a failed parse, slot 1 keeps its previous value.
                Params[1].ParamValue = (UInt32)bytes[0] << 24 | (UInt32)bytes[1] << 16 | (UInt32)bytes[2] << 8 | bytes[3];

                return new ValidationPropertyInfo("IP", ValidationResults.Success, null);
            }

            return new ValidationPropertyInfo("IP", ValidationResults.Invalid, "Properties.Resources.Validation_WrongIP");
        }

        public override ValidationObjectInfo Validate()
        {
            var retval = base.Validate();

            // Re-running the parse here refreshes slot 1 from the current IP string.
            retval.NestedValidation(ValidateIp());

            return retval;
        }
    }
}
