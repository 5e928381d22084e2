using System.Xml.Serialization;
using GALVETIX.PrivaZa.Enums.GlobalVariable;
using GALVETIX.PrivaZa.Functions;
using GALVETIX.PrivaZa.Objects.ElContainers;

namespace GALVETIX.PrivaZa.Modules.Transport
{
    /// <summary>
    /// Reports over IP only. The default port 4180 is the same as the backup port of the
    /// radio-with-backup settings.
    /// </summary>
    [XmlType("NetworkTransportSettings")]
    public class PrivaZaNetworkTransportSettingsModule : PrivaZaTransportSettingsModule
    {
        public const string NetworkTransportSettings = "NetworkTransportSettings";

        private string m_ipAddress = string.Empty;
        private ushort m_port = 4180;
        [XmlIgnore]
        public override string TypeName => NetworkTransportSettings;

        [XmlAttribute]
        public string IpAddress 
        {
            get { return m_ipAddress; }
            set
            {
                if (m_ipAddress != value)
                {
                    m_ipAddress = value;
                    OnPropertyChanged();
                }
            }
        }
        [XmlAttribute]
        public ushort Port
        {
            get { return m_port; }
            set
            {
                if (m_port != value)
                {
                    m_port = value;
                    OnPropertyChanged();
                }
            }
        }

        private uint m_deviceId;

        [XmlAttribute]
        public uint DeviceId
        {
            get { return m_deviceId; }
            set
            {
                if (m_deviceId != value)
                {
                    m_deviceId = value;
                    OnPropertyChanged();
                }
            }
        }
        
        /// <summary>
        /// The sender id is set before the IP parameters, the same order as the backup path. In the
        /// base render this runs after Current is set and before report settings are applied.
        /// </summary>
        protected override void Apply(PrivaZaHandler handler)
        {
            handler.SwiftFuns.Add(GlobalRwVariableExtensions.ElFunSet(Enums.GlobalVariable.TGlobalRWVariable.IpProtocolSenderId, m_deviceId));
            handler.SwiftFuns.Add(new PrivaZaFuncSetIpTransportParams {Ip = IpAddress, Port = Port});
        }
    }
}
