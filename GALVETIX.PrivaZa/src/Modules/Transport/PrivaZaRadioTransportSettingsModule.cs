using System.Xml.Serialization;
using GALVETIX.PrivaZa.Functions;
using GALVETIX.PrivaZa.Objects.ElContainers;

namespace GALVETIX.PrivaZa.Modules.Transport
{
    /// <summary>
    /// Reports over radio. Also the base of the radio-with-backup settings, which reuses this Apply
    /// and TypeName, so both give StrongNames starting with "RadioTransportSettings".
    /// </summary>
    [XmlType("RadioTransportSettings")]
    public class PrivaZaRadioTransportSettingsModule : PrivaZaTransportSettingsModule
    {
        public const string RadioTransportSettings = "RadioTransportSettings";
        [XmlIgnore]
        public override string TypeName => RadioTransportSettings;


        private byte m_cai = 13;
        private uint m_radioId = 64250;
        private ushort m_port = 4104;

        [XmlAttribute]
        public byte Cai
        {
            get { return m_cai; }
            set
            {
                if (m_cai != value)
                {
                    m_cai = value;
                    OnPropertyChanged();
                }
            }
        }
        [XmlAttribute]
        public uint RadioId
        {
            get { return m_radioId; }
            set
            {
                if (m_radioId != value)
                {
                    m_radioId = value;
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
        
        /// <summary>
        /// Cai, RadioId and Port travel together in one function on every apply.
        /// </summary>
        protected override void Apply(PrivaZaHandler handler)
        {
            handler.SwiftFuns.Add(new PrivaZaFuncSetTransportParams { Cai = m_cai, RadioId = m_radioId, Port = m_port });
        }
    }
}
