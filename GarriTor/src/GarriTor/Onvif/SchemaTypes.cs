// Types of the ONVIF WSDL/XSD (http://www.onvif.org/ver10/schema) that the clients and the other data types use but that are not in the
// rest of the source: written from the public schema, with only what the XML needs.
namespace GarriTor.Onvif
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class AnalyticsDeviceExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class AnalyticsEngineInput : ConfigurationEntity
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SourceIdentification SourceIdentification { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public VideoEncoderConfiguration VideoInput { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public MetadataInput MetadataInput { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=3)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class SupportedAnalyticsModules
    {
        [System.Xml.Serialization.XmlElementAttribute("AnalyticsModuleContentSchemaLocation", DataType="anyURI", Order=0)]
        public string[] AnalyticsModuleContentSchemaLocation { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("AnalyticsModuleDescription", Order=1)]
        public ConfigDescription[] AnalyticsModuleDescription { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public SupportedAnalyticsModulesExtension Extension { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Limit { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LimitSpecified { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class ArrayOfFileProgress
    {
        [System.Xml.Serialization.XmlElementAttribute("FileProgress", Order=0)]
        public FileProgress[] FileProgress { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ArrayOfFileProgressExtension Extension { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class AttachmentData
    {
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="http://www.w3.org/2005/05/xmlmime")]
        public string contentType { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class AudioDecoderConfiguration : ConfigurationEntity
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class AudioEncoder2ConfigurationOptions
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Encoding { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public IntItems BitrateList { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public IntItems SampleRateList { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=3)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SecureStreamingProtocolAlgorithms { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public enum AudioEncoding
    {
        G711,
        G726,
        AAC,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class AudioSourceConfigurationOptions
    {
        [System.Xml.Serialization.XmlElementAttribute("InputTokensAvailable", Order=0)]
        public string[] InputTokensAvailable { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public AudioSourceOptionsExtension Extension { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/pacs")]
    public partial class DataEntity
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string token { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class BackupFile
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Name { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public AttachmentData Data { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class BinaryData
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public byte[] Data { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="http://www.w3.org/2005/05/xmlmime")]
        public string contentType { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class Capabilities
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public AnalyticsCapabilities Analytics { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public DeviceCapabilities Device { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public EventCapabilities Events { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public ImagingCapabilities Imaging { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public MediaCapabilities Media { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public PTZCapabilities PTZ { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public CapabilitiesExtension Extension { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class CapabilitiesExtension2
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class Certificate
    {
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", Order=0)]
        public string CertificateID { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("Certificate", Order=1)]
        public BinaryData Certificate1 { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class CertificateInformation
    {
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", Order=0)]
        public string CertificateID { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string IssuerDN { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string SubjectDN { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public CertificateUsage KeyUsage { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public CertificateUsage ExtendedKeyUsage { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int KeyLength { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KeyLengthSpecified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string Version { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string SerialNum { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string SignatureAlgorithm { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public DateTimeRange Validity { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public CertificateInformationExtension Extension { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class CertificateStatus
    {
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", Order=0)]
        public string CertificateID { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool Status { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=2)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class CertificateWithPrivateKey
    {
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", Order=0)]
        public string CertificateID { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public BinaryData Certificate { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public BinaryData PrivateKey { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=3)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class CodingCapabilities
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public AudioEncoderConfigurationOptions AudioEncodingCapabilities { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public AudioDecoderConfigurationOptions AudioDecodingCapabilities { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public VideoDecoderConfigurationOptions VideoDecodingCapabilities { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=3)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class ConfigDescription
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ItemListDescription Parameters { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("Messages", Order=1)]
        public ConfigDescriptionMessages[] Messages { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ConfigDescriptionExtension Extension { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public global::System.Xml.XmlQualifiedName Name { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute("fixed")]
        public bool @fixed { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool @fixedSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string maxInstances { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class CreatePullPoint
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class CreatePullPointResponse
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public EndpointReferenceType PullPoint { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=1)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.w3.org/2005/08/addressing")]
    public partial class EndpointReferenceType
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public AttributedURIType Address { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ReferenceParametersType ReferenceParameters { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public MetadataType Metadata { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=3)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class RecordingJobConfiguration
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string RecordingToken { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Mode { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int Priority { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("Source", Order=3)]
        public RecordingJobSource[] Source { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public RecordingJobConfigurationExtension Extension { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public RecordingEventFilter EventFilter { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=6)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ScheduleToken { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class User
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Username { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Password { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public UserLevel UserLevel { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public UserExtension Extension { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class DNSInformation
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool FromDHCP { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("SearchDomain", DataType="token", Order=1)]
        public string[] SearchDomain { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("DNSFromDHCP", Order=2)]
        public IPAddress[] DNSFromDHCP { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("DNSManual", Order=3)]
        public IPAddress[] DNSManual { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public DNSInformationExtension Extension { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class LocationEntity
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public GeoLocation GeoLocation { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public GeoOrientation GeoOrientation { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public LocalLocation LocalLocation { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public LocalOrientation LocalOrientation { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Entity { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Token { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Fixed { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FixedSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="anyURI")]
        public string GeoSource { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool AutoGeo { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AutoGeoSpecified { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class DestroyPullPoint
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class DestroyPullPointResponse
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class SystemLog
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public AttachmentData Binary { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string String { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class SupportInformation
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public AttachmentData Binary { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string String { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class RemoteUser
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Username { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Password { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool UseDerivedPassword { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=3)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class HostnameInformation
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool FromDHCP { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", Order=1)]
        public string Name { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public HostnameInformationExtension Extension { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class NTPInformation
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool FromDHCP { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("NTPFromDHCP", Order=1)]
        public NetworkHost[] NTPFromDHCP { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("NTPManual", Order=2)]
        public NetworkHost[] NTPManual { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public NTPInformationExtension Extension { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class DynamicDNSInformation
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public DynamicDNSType Type { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", Order=1)]
        public string Name { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration", Order=2)]
        public string TTL { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public DynamicDNSInformationExtension Extension { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class NetworkGateway
    {
        [System.Xml.Serialization.XmlElementAttribute("IPv4Address", DataType="token", Order=0)]
        public string[] IPv4Address { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("IPv6Address", DataType="token", Order=1)]
        public string[] IPv6Address { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class NetworkZeroConfiguration
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string InterfaceToken { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool Enabled { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("Addresses", DataType="token", Order=2)]
        public string[] Addresses { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public NetworkZeroConfigurationExtension Extension { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class IPAddressFilter
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public IPAddressFilterType Type { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("IPv4Address", Order=1)]
        public PrefixedIPv4Address[] IPv4Address { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("IPv6Address", Order=2)]
        public PrefixedIPv6Address[] IPv6Address { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public IPAddressFilterExtension Extension { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class DeviceEntity
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string token { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class DigitalInput : DeviceEntity
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public DigitalIdleState IdleState { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdleStateSpecified { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class DurationRange
    {
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration", Order=0)]
        public string Min { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration", Order=1)]
        public string Max { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class EAPMethodConfiguration
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public TLSConfiguration TLSConfiguration { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Password { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public EapMethodExtension Extension { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class SearchScope
    {
        [System.Xml.Serialization.XmlElementAttribute("IncludedSources", Order=0)]
        public SourceReference[] IncludedSources { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("IncludedRecordings", Order=1)]
        public string[] IncludedRecordings { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string RecordingInformationFilter { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public SearchScopeExtension Extension { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class StorageReferencePath
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string StorageToken { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string RelativePath { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public StorageReferencePathExtension Extension { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class FindEventResultList
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SearchState SearchState { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("Result", Order=1)]
        public FindEventResult[] Result { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class FindMetadataResultList
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SearchState SearchState { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("Result", Order=1)]
        public FindMetadataResult[] Result { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class FindPTZPositionResult
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string RecordingToken { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string TrackToken { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public global::System.DateTime Time { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public PTZVector Position { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=4)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class FindRecordingResultList
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SearchState SearchState { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("RecordingInformation", Order=1)]
        public RecordingInformation[] RecordingInformation { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class FocusConfiguration
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public AutoFocusMode AutoFocusMode { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public float DefaultSpeed { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public float NearLimit { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public float FarLimit { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=4)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class FocusMove
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public AbsoluteFocus Absolute { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public RelativeFocus Relative { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ContinuousFocus Continuous { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class FocusStatus20
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public float Position { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public MoveStatus MoveStatus { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Error { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public FocusStatus20Extension Extension { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class GetCurrentMessage
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public TopicExpressionType Topic { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=1)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class GetCurrentMessageResponse
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class NetworkHost
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public NetworkHostType Type { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", Order=1)]
        public string IPv4Address { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", Order=2)]
        public string IPv6Address { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", Order=3)]
        public string DNSname { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public NetworkHostExtension Extension { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docs.oasis-open.org/wsn/t-1")]
    public partial class TopicSetType
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class MediaAttributes
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string RecordingToken { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("TrackAttributes", Order=1)]
        public TrackAttributes[] TrackAttributes { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public global::System.DateTime From { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public global::System.DateTime Until { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=4)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class GetMessages
    {
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", Order=0)]
        public string MaximumNumber { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=1)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class GetMessagesResponse
    {
        [System.Xml.Serialization.XmlElementAttribute("NotificationMessage", Order=0)]
        public NotificationMessageHolderType[] NotificationMessage { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=1)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class NetworkInterface : DeviceEntity
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool Enabled { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public NetworkInterfaceInfo Info { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public NetworkInterfaceLink Link { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public IPv4NetworkInterface IPv4 { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public IPv6NetworkInterface IPv6 { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public NetworkInterfaceExtension Extension { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class GetRecordingJobsResponseItem
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string JobToken { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public RecordingJobConfiguration JobConfiguration { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=2)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class GetRecordingsResponseItem
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string RecordingToken { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public RecordingConfiguration Configuration { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public GetTracksResponseList Tracks { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=3)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class RelayOutput : DeviceEntity
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public RelayOutputSettings Properties { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=1)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class Scope
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ScopeDefinition ScopeDef { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI", Order=1)]
        public string ScopeItem { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class SystemLogUriList
    {
        [System.Xml.Serialization.XmlElementAttribute("SystemLog", Order=0)]
        public SystemLogUri[] SystemLog { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class VideoSourceConfiguration : ConfigurationEntity
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string SourceToken { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public IntRectangle Bounds { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=2)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public VideoSourceConfigurationExtension Extension { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ViewMode { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class IPAddress
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public IPType Type { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", Order=1)]
        public string IPv4Address { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", Order=2)]
        public string IPv6Address { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class IPv6ConfigurationExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public enum IPv6DHCPConfiguration
    {
        Auto,
        Stateful,
        Stateless,
        Off,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class ImageStabilization
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ImageStabilizationMode Mode { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public float Level { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LevelSpecified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ImageStabilizationExtension Extension { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public enum ImageStabilizationMode
    {
        OFF,
        ON,
        AUTO,
        Extended,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class ImagingOptions20
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public BacklightCompensationOptions20 BacklightCompensation { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public FloatRange Brightness { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public FloatRange ColorSaturation { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public FloatRange Contrast { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public ExposureOptions20 Exposure { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public FocusOptions20 Focus { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("IrCutFilterModes", Order=6)]
        public IrCutFilterMode[] IrCutFilterModes { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public FloatRange Sharpness { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public WideDynamicRangeOptions20 WideDynamicRange { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public WhiteBalanceOptions20 WhiteBalance { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public ImagingOptions20Extension Extension { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class ImagingOptions20Extension3
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ToneCompensationOptions ToneCompensationOptions { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public DefoggingOptions DefoggingOptions { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public NoiseReductionOptions NoiseReductionOptions { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public ImagingOptions20Extension4 Extension { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class ImagingSettingsExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class ImagingSettingsExtension202
    {
        [System.Xml.Serialization.XmlElementAttribute("IrCutFilterAutoAdjustment", Order=0)]
        public IrCutFilterAutoAdjustment[] IrCutFilterAutoAdjustment { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ImagingSettingsExtension203 Extension { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class ImagingSettingsExtension204
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class ImagingStatus20Extension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class IrCutFilterAutoAdjustmentOptionsExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public enum IrCutFilterMode
    {
        ON,
        OFF,
        AUTO,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class LayoutOptions
    {
        [System.Xml.Serialization.XmlElementAttribute("PaneLayoutOptions", Order=0)]
        public PaneLayoutOptions[] PaneLayoutOptions { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public LayoutOptionsExtension Extension { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class MessageDescriptionExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class MetadataAttributes
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool CanContainPTZ { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool CanContainAnalytics { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool CanContainNotifications { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=3)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PtzSpaces { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class MetadataFilter
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string MetadataStreamFilter { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=1)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public enum ModeOfOperation
    {
        Idle,
        Active,
        Unknown,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public enum MoveStatus
    {
        IDLE,
        MOVING,
        UNKNOWN,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public enum Mpeg4Profile
    {
        SP,
        ASP,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class MulticastConfiguration
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public IPAddress Address { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int Port { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int TTL { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool AutoStart { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=4)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class NetworkInterfaceSetConfiguration
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool Enabled { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnabledSpecified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public NetworkInterfaceConnectionSetting Link { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int MTU { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MTUSpecified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public IPv4NetworkInterfaceSetConfiguration IPv4 { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public IPv6NetworkInterfaceSetConfiguration IPv6 { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public NetworkInterfaceSetConfigurationExtension Extension { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class NetworkProtocolExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public enum NetworkProtocolType
    {
        HTTP,
        HTTPS,
        RTSP,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class NoiseReduction
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public float Level { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=1)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class NotificationMessageHolderType
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public EndpointReferenceType SubscriptionReference { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public TopicExpressionType Topic { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public EndpointReferenceType ProducerReference { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public NotificationMessageHolderTypeMessage Message { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class Notify
    {
        [System.Xml.Serialization.XmlElementAttribute("NotificationMessage", Order=0)]
        public NotificationMessageHolderType[] NotificationMessage { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=1)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class OSDConfiguration : DeviceEntity
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public OSDReference VideoSourceConfigurationToken { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public OSDType Type { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public OSDPosConfiguration Position { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public OSDTextConfiguration TextString { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public OSDImgConfiguration Image { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public OSDConfigurationExtension Extension { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class OSDConfigurationOptions
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public MaximumNumberOfOSDs MaximumNumberOfOSDs { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("Type", Order=1)]
        public OSDType[] Type { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("PositionOption", Order=2)]
        public string[] PositionOption { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public OSDTextOptions TextOption { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public OSDImgOptions ImageOption { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public OSDConfigurationOptionsExtension Extension { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class PTControlDirectionExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class PTZConfigurationExtension2
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class PTZPresetTourExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public enum PTZPresetTourOperation
    {
        Start,
        Stop,
        Pause,
        Extended,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class PTZPresetTourSpot
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public PTZPresetTourPresetDetail PresetDetail { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public PTZSpeed Speed { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration", Order=2)]
        public string StayTime { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public PTZPresetTourSpotExtension Extension { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class PTZPresetTourStartingCondition
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int RecurringTime { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RecurringTimeSpecified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration", Order=1)]
        public string RecurringDuration { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public PTZPresetTourDirection Direction { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DirectionSpecified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public PTZPresetTourStartingConditionExtension Extension { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool RandomPresetOrder { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RandomPresetOrderSpecified { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public enum PTZPresetTourState
    {
        Idle,
        Touring,
        Paused,
        Extended,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class PTZPresetTourStatusExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class PTZSpeed
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Vector2D PanTilt { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Vector1D Zoom { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class PTZVector
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Vector2D PanTilt { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Vector1D Zoom { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class PauseSubscription
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class PauseSubscriptionResponse
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class PrefixedIPv6Address
    {
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", Order=0)]
        public string Address { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int PrefixLength { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public enum ReceiverState
    {
        NotConnected,
        Connecting,
        Connected,
        Unknown,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class RecordingConfiguration
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public RecordingSourceInformation Source { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Content { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration", Order=2)]
        public string MaximumRetentionTime { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public RecordingTargetConfiguration Target { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=4)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class RecordingInformation
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string RecordingToken { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public RecordingSourceInformation Source { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public global::System.DateTime EarliestRecording { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EarliestRecordingSpecified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public global::System.DateTime LatestRecording { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LatestRecordingSpecified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Content { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("Track", Order=5)]
        public TrackInformation[] Track { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public RecordingStatus RecordingStatus { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=7)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class RecordingJobStateInformation
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string RecordingToken { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string State { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("Sources", Order=2)]
        public RecordingJobStateSource[] Sources { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public RecordingJobStateInformationExtension Extension { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class TrackConfiguration
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public TrackType TrackType { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Description { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=2)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class RecordingSummary
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public global::System.DateTime DataFrom { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public global::System.DateTime DataUntil { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int NumberRecordings { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=3)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class Rectangle
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float bottom { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float top { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float right { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float left { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public enum RelayLogicalState
    {
        active,
        inactive,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class RelayOutputSettings
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public RelayMode Mode { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration", Order=1)]
        public string DelayTime { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public RelayIdleState IdleState { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class Renew
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string TerminationTime { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=1)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class RenewResponse
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public global::System.DateTime TerminationTime { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public global::System.DateTime CurrentTime { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CurrentTimeSpecified { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=2)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class ResumeSubscription
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class ResumeSubscriptionResponse
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public enum ReverseMode
    {
        OFF,
        ON,
        AUTO,
        Extended,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public enum SceneOrientationMode
    {
        MANUAL,
        AUTO,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public enum SearchState
    {
        Queued,
        Searching,
        Completed,
        Unknown,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class SecurityCapabilities
    {
        [System.Xml.Serialization.XmlElementAttribute("TLS1.1", Order=0)]
        public bool TLS1_1 { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("TLS1.2", Order=1)]
        public bool TLS1_2 { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool OnboardKeyGeneration { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool AccessPolicyConfig { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("X.509Token", Order=4)]
        public bool X_509Token { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool SAMLToken { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool KerberosToken { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool RELToken { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=8)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public SecurityCapabilitiesExtension Extension { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public enum SetDateTimeType
    {
        Manual,
        NTP,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public enum StreamType
    {
        [System.Xml.Serialization.XmlEnumAttribute("RTP-Unicast")]
        RTP_Unicast,
        [System.Xml.Serialization.XmlEnumAttribute("RTP-Multicast")]
        RTP_Multicast,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class Subscribe
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public EndpointReferenceType ConsumerReference { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public FilterType Filter { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string InitialTerminationTime { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public SubscribeSubscriptionPolicy SubscriptionPolicy { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=4)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class SubscribeResponse
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public EndpointReferenceType SubscriptionReference { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public global::System.DateTime CurrentTime { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CurrentTimeSpecified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public global::System.DateTime TerminationTime { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TerminationTimeSpecified { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=3)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class SupportedRulesExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public enum SystemLogType
    {
        System,
        Access,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class TrackAttributesExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class TrackInformation
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string TrackToken { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public TrackType TrackType { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Description { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public global::System.DateTime DataFrom { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public global::System.DateTime DataTo { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=5)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public enum TransportProtocol
    {
        UDP,
        TCP,
        RTSP,
        HTTP,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class VideoEncoder2ConfigurationOptions
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Encoding { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public FloatRange QualityRange { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("ResolutionsAvailable", Order=2)]
        public VideoResolution2[] ResolutionsAvailable { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public IntRange BitrateRange { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=4)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GovLengthRange { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int MaxAnchorFrameDistance { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxAnchorFrameDistanceSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FrameRatesSupported { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ProfilesSupported { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ConstantBitRateSupported { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConstantBitRateSupportedSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool AverageBitRateSupported { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AverageBitRateSupportedSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool GuaranteedFrameRateSupported { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GuaranteedFrameRateSupportedSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SecureStreamingProtocolAlgorithms { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool SigningSupported { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SigningSupportedSpecified { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class VideoEncoderConfiguration : ConfigurationEntity
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VideoEncoding Encoding { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public VideoResolution Resolution { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public float Quality { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public VideoRateControl RateControl { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public Mpeg4Configuration MPEG4 { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public H264Configuration H264 { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public MulticastConfiguration Multicast { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration", Order=7)]
        public string SessionTimeout { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=8)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool GuaranteedFrameRate { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GuaranteedFrameRateSpecified { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class VideoOutput : DeviceEntity
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Layout Layout { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public VideoResolution Resolution { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public float RefreshRate { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RefreshRateSpecified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public float AspectRatio { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AspectRatioSpecified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public VideoOutputExtension Extension { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class VideoOutputConfigurationOptions
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class VideoRateControl2
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public float FrameRateLimit { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int BitrateLimit { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int AverageBitRate { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AverageBitRateSpecified { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=3)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ConstantBitRate { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConstantBitRateSpecified { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class VideoSourceConfigurationOptions
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public IntRectangleRange BoundsRange { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("VideoSourceTokensAvailable", Order=1)]
        public string[] VideoSourceTokensAvailable { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public VideoSourceConfigurationOptionsExtension Extension { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int MaximumNumberOfProfiles { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumNumberOfProfilesSpecified { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class WhiteBalance
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public WhiteBalanceMode Mode { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public float CrGain { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public float CbGain { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=3)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public enum WhiteBalanceMode
    {
        AUTO,
        MANUAL,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public enum WideDynamicMode
    {
        OFF,
        ON,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class WideDynamicRange
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public WideDynamicMode Mode { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public float Level { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class SupportedAnalyticsModulesExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class FileProgress
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string FileName { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public float Progress { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=2)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class ArrayOfFileProgressExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class IntItems
    {
        [System.Xml.Serialization.XmlElementAttribute("Items", Order=0)]
        public int[] Items { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class AnalyticsCapabilities
    {
        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI", Order=0)]
        public string XAddr { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool RuleSupport { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool AnalyticsModuleSupport { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=3)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class DeviceCapabilities
    {
        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI", Order=0)]
        public string XAddr { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public NetworkCapabilities Network { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public SystemCapabilities System { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public IOCapabilities IO { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public SecurityCapabilities Security { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public DeviceCapabilitiesExtension Extension { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class AudioEncoderConfigurationOptions
    {
        [System.Xml.Serialization.XmlElementAttribute("Options", Order=0)]
        public AudioEncoderConfigurationOption[] Options { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class AudioDecoderConfigurationOptions
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public AACDecOptions AACDecOptions { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public G711DecOptions G711DecOptions { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public G726DecOptions G726DecOptions { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public AudioDecoderConfigurationOptionsExtension Extension { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class ConfigDescriptionExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.w3.org/2005/08/addressing")]
    public partial class AttributedURIType
    {
        [System.Xml.Serialization.XmlTextAttribute(DataType="anyURI")]
        public string Value { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.w3.org/2005/08/addressing")]
    public partial class ReferenceParametersType
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.w3.org/2005/08/addressing")]
    public partial class MetadataType
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class RecordingJobSource
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SourceReference SourceToken { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool AutoCreateReceiver { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AutoCreateReceiverSpecified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("Tracks", Order=2)]
        public RecordingJobTrack[] Tracks { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public RecordingJobSourceExtension Extension { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class RecordingJobConfigurationExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class RecordingEventFilter
    {
        [System.Xml.Serialization.XmlElementAttribute("Filter", Order=0)]
        public RecordingEventFilterFilter[] Filter { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration", Order=1)]
        public string Before { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration", Order=2)]
        public string After { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=3)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public enum UserLevel
    {
        Administrator,
        Operator,
        User,
        Anonymous,
        Extended,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class UserExtension
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Roles { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=1)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class DNSInformationExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class GeoLocation
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double lon { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lonSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double lat { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool latSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float elevation { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool elevationSpecified { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class GeoOrientation
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float roll { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rollSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float pitch { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pitchSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float yaw { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool yawSpecified { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class LocalLocation
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float x { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool xSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float y { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ySpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float z { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool zSpecified { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class LocalOrientation
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float pan { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool panSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float tilt { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tiltSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float roll { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rollSpecified { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class HostnameInformationExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class NTPInformationExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class DynamicDNSInformationExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class NetworkZeroConfigurationExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("Additional", Order=1)]
        public NetworkZeroConfiguration[] Additional { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public NetworkZeroConfigurationExtension2 Extension { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class IPAddressFilterExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class TLSConfiguration
    {
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", Order=0)]
        public string CertificateID { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=1)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class SourceReference
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Token { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=1)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="anyURI")]
        public string Type { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class SearchScopeExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class StorageReferencePathExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class FindEventResult
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string RecordingToken { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string TrackToken { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public global::System.DateTime Time { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public NotificationMessageHolderType Event { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool StartStateEvent { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=5)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class FindMetadataResult
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string RecordingToken { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string TrackToken { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public global::System.DateTime Time { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=3)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class AbsoluteFocus
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public float Position { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public float Speed { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpeedSpecified { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class RelativeFocus
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public float Distance { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public float Speed { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpeedSpecified { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class ContinuousFocus
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public float Speed { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class FocusStatus20Extension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public enum NetworkHostType
    {
        IPv4,
        IPv6,
        DNS,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class NetworkHostExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class NetworkInterfaceExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int InterfaceType { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("Dot3", Order=2)]
        public Dot3Configuration[] Dot3 { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("Dot11", Order=3)]
        public Dot11Configuration[] Dot11 { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public NetworkInterfaceExtension2 Extension { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class GetTracksResponseList
    {
        [System.Xml.Serialization.XmlElementAttribute("Track", Order=0)]
        public GetTracksResponseItem[] Track { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public enum ScopeDefinition
    {
        Fixed,
        Configurable,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class IntRectangle
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int x { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int y { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int width { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int height { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class VideoSourceConfigurationExtension
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Rotate Rotate { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public VideoSourceConfigurationExtension2 Extension { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class ImageStabilizationExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class BacklightCompensationOptions20
    {
        [System.Xml.Serialization.XmlElementAttribute("Mode", Order=0)]
        public BacklightCompensationMode[] Mode { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public FloatRange Level { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class ExposureOptions20
    {
        [System.Xml.Serialization.XmlElementAttribute("Mode", Order=0)]
        public ExposureMode[] Mode { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("Priority", Order=1)]
        public ExposurePriority[] Priority { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public FloatRange MinExposureTime { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public FloatRange MaxExposureTime { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public FloatRange MinGain { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public FloatRange MaxGain { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public FloatRange MinIris { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public FloatRange MaxIris { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public FloatRange ExposureTime { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public FloatRange Gain { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public FloatRange Iris { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class FocusOptions20
    {
        [System.Xml.Serialization.XmlElementAttribute("AutoFocusModes", Order=0)]
        public AutoFocusMode[] AutoFocusModes { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public FloatRange DefaultSpeed { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public FloatRange NearLimit { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public FloatRange FarLimit { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public FocusOptions20Extension Extension { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class WideDynamicRangeOptions20
    {
        [System.Xml.Serialization.XmlElementAttribute("Mode", Order=0)]
        public WideDynamicMode[] Mode { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public FloatRange Level { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class WhiteBalanceOptions20
    {
        [System.Xml.Serialization.XmlElementAttribute("Mode", Order=0)]
        public WhiteBalanceMode[] Mode { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public FloatRange YrGain { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public FloatRange YbGain { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public WhiteBalanceOptions20Extension Extension { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class ToneCompensationOptions
    {
        [System.Xml.Serialization.XmlElementAttribute("Mode", Order=0)]
        public string[] Mode { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool Level { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=2)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class DefoggingOptions
    {
        [System.Xml.Serialization.XmlElementAttribute("Mode", Order=0)]
        public string[] Mode { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool Level { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=2)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class NoiseReductionOptions
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool Level { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=1)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class ImagingOptions20Extension4
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class IrCutFilterAutoAdjustment
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string BoundaryType { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public float BoundaryOffset { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BoundaryOffsetSpecified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration", Order=2)]
        public string ResponseTime { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public IrCutFilterAutoAdjustmentExtension Extension { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class PaneLayoutOptions
    {
        [System.Xml.Serialization.XmlElementAttribute("Area", Order=0)]
        public Rectangle[] Area { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public PaneOptionExtension Extension { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class LayoutOptionsExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class Polygon
    {
        [System.Xml.Serialization.XmlElementAttribute("Point", Order=0)]
        public Vector[] Point { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class ColorOptions
    {
        [System.Xml.Serialization.XmlElementAttribute("ColorList", Order=0)]
        public Color[] ColorList { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("ColorspaceRange", Order=1)]
        public ColorspaceRange[] ColorspaceRange { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class IPv4NetworkInterfaceSetConfiguration
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool Enabled { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnabledSpecified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("Manual", Order=1)]
        public PrefixedIPv4Address[] Manual { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool DHCP { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DHCPSpecified { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class IPv6NetworkInterfaceSetConfiguration
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool Enabled { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnabledSpecified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool AcceptRouterAdvert { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AcceptRouterAdvertSpecified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("Manual", Order=2)]
        public PrefixedIPv6Address[] Manual { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public IPv6DHCPConfiguration DHCP { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DHCPSpecified { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class NotificationMessageHolderTypeMessage
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public enum OSDType
    {
        Text,
        Image,
        Extended,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class OSDPosConfiguration
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Type { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Vector Pos { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public OSDPosConfigurationExtension Extension { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class MaximumNumberOfOSDs
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Total { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Image { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImageSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int PlainText { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PlainTextSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Date { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Time { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimeSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int DateAndTime { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateAndTimeSpecified { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class OSDTextOptions
    {
        [System.Xml.Serialization.XmlElementAttribute("Type", Order=0)]
        public string[] Type { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public IntRange FontSizeRange { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("DateFormat", Order=2)]
        public string[] DateFormat { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("TimeFormat", Order=3)]
        public string[] TimeFormat { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public OSDColorOptions FontColor { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public OSDColorOptions BackgroundColor { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public OSDTextOptionsExtension Extension { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class OSDImgOptions
    {
        [System.Xml.Serialization.XmlElementAttribute("ImagePath", DataType="anyURI", Order=0)]
        public string[] ImagePath { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public OSDImgOptionsExtension Extension { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FormatsSupported { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int MaxSize { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxSizeSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int MaxWidth { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxWidthSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int MaxHeight { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxHeightSpecified { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class OSDConfigurationOptionsExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class PTZPresetTourPresetDetail
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string PresetToken { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool Home { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HomeSpecified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public PTZVector PTZPosition { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public PTZPresetTourTypeExtension TypeExtension { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=4)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class PTZPresetTourSpotExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public enum PTZPresetTourDirection
    {
        Forward,
        Backward,
        Extended,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class PTZPresetTourStartingConditionExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class RecordingSourceInformation
    {
        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI", Order=0)]
        public string SourceId { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Name { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Location { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Description { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI", Order=4)]
        public string Address { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string VideoSourceToken { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=6)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class RecordingTargetConfiguration
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Storage { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Format { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Prefix { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Postfix { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration", Order=4)]
        public string SpanDuration { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration", Order=5)]
        public string SegmentDuration { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("Encryption", Order=6)]
        public RecordingEncryption[] Encryption { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public RecordingTargetConfigurationSegmentDurationOverride SegmentDurationOverride { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string StorageStrategy { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=9)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public enum RecordingStatus
    {
        Initiated,
        Recording,
        Stopped,
        Removing,
        Removed,
        Unknown,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class RecordingJobStateSource
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SourceReference SourceToken { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string State { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public RecordingJobStateTracks Tracks { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=3)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class RecordingJobStateInformationExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public enum TrackType
    {
        Video,
        Audio,
        Metadata,
        Extended,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public enum RelayMode
    {
        Monostable,
        Bistable,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public enum RelayIdleState
    {
        closed,
        open,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class SecurityCapabilitiesExtension
    {
        [System.Xml.Serialization.XmlElementAttribute("TLS1.0", Order=0)]
        public bool TLS1_0 { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public SecurityCapabilitiesExtension2 Extension { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class SubscribeSubscriptionPolicy
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public enum VideoEncoding
    {
        JPEG,
        MPEG4,
        H264,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class IntRectangleRange
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public IntRange XRange { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public IntRange YRange { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public IntRange WidthRange { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public IntRange HeightRange { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class VideoSourceConfigurationOptionsExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public RotateOptions Rotate { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public VideoSourceConfigurationOptionsExtension2 Extension { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class NetworkCapabilities
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool IPFilter { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IPFilterSpecified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool ZeroConfiguration { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZeroConfigurationSpecified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool IPVersion6 { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IPVersion6Specified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool DynDNS { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DynDNSSpecified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public NetworkCapabilitiesExtension Extension { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class SystemCapabilities
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool DiscoveryResolve { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool DiscoveryBye { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool RemoteDiscovery { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool SystemBackup { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool SystemLogging { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool FirmwareUpgrade { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("SupportedVersions", Order=6)]
        public OnvifVersion[] SupportedVersions { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public SystemCapabilitiesExtension Extension { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class IOCapabilities
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int InputConnectors { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InputConnectorsSpecified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int RelayOutputs { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RelayOutputsSpecified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public IOCapabilitiesExtension Extension { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class AudioEncoderConfigurationOption
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public AudioEncoding Encoding { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public IntItems BitrateList { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public IntItems SampleRateList { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=3)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class RecordingJobTrack
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string SourceTag { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Destination { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=2)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class RecordingJobSourceExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.onvif.org/ver10/schema")]
    public partial class RecordingEventFilterFilter
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Topic { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Source { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=2)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class NetworkZeroConfigurationExtension2
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class ReceiverConfiguration
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ReceiverMode Mode { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI", Order=1)]
        public string MediaUri { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public StreamSetup StreamSetup { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=3)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class GetTracksResponseItem
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string TrackToken { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public TrackConfiguration Configuration { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=2)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class Rotate
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public RotateMode Mode { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int Degree { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DegreeSpecified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public RotateExtension Extension { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Mirror { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MirrorSpecified { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class VideoSourceConfigurationExtension2
    {
        [System.Xml.Serialization.XmlElementAttribute("LensDescription", Order=0)]
        public LensDescription[] LensDescription { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public SceneOrientation SceneOrientation { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=2)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class FocusOptions20Extension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string AFModes { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class WhiteBalanceOptions20Extension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class IrCutFilterAutoAdjustmentExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class PaneOptionExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class ColorspaceRange
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public FloatRange X { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public FloatRange Y { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public FloatRange Z { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI", Order=3)]
        public string Colorspace { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class OSDColorOptions
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ColorOptions Color { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public IntRange Transparent { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public OSDColorOptionsExtension Extension { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class OSDTextOptionsExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class OSDImgOptionsExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class PTZPresetTourTypeExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class RecordingEncryption
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string KID { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(DataType="hexBinary", Order=1)]
        public byte[] Key { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("Track", Order=2)]
        public string[] Track { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public AsymmetricEncryption AsymmetricEncryption { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=4)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Mode { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.onvif.org/ver10/schema")]
    public partial class RecordingTargetConfigurationSegmentDurationOverride
    {
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration", Order=0)]
        public string Duration { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration", Order=1)]
        public string Expiration { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class RecordingJobStateTracks
    {
        [System.Xml.Serialization.XmlElementAttribute("Track", Order=0)]
        public RecordingJobStateTrack[] Track { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class RotateOptions
    {
        [System.Xml.Serialization.XmlElementAttribute("Mode", Order=0)]
        public RotateMode[] Mode { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public IntItems DegreeList { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public RotateOptionsExtension Extension { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Reboot { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RebootSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Mirror { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MirrorSpecified { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class VideoSourceConfigurationOptionsExtension2
    {
        [System.Xml.Serialization.XmlElementAttribute("SceneOrientationMode", Order=0)]
        public SceneOrientationMode[] SceneOrientationMode { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=1)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class NetworkCapabilitiesExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool Dot11Configuration { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Dot11ConfigurationSpecified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public NetworkCapabilitiesExtension2 Extension { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class SystemCapabilitiesExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool HttpFirmwareUpgrade { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HttpFirmwareUpgradeSpecified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool HttpSystemBackup { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HttpSystemBackupSpecified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool HttpSystemLogging { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HttpSystemLoggingSpecified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool HttpSupportInformation { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HttpSupportInformationSpecified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public SystemCapabilitiesExtension2 Extension { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class IOCapabilitiesExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool Auxiliary { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AuxiliarySpecified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("AuxiliaryCommands", Order=2)]
        public string[] AuxiliaryCommands { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public IOCapabilitiesExtension2 Extension { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public enum ReceiverMode
    {
        AutoConnect,
        AlwaysConnect,
        NeverConnect,
        Unknown,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public enum RotateMode
    {
        OFF,
        ON,
        AUTO,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class RotateExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class LensDescription
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public LensOffset Offset { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("Projection", Order=1)]
        public LensProjection[] Projection { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public float XFactor { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=3)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float FocalLength { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FocalLengthSpecified { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class OSDColorOptionsExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class AsymmetricEncryption
    {
        [System.Xml.Serialization.XmlElementAttribute("CertificateID", Order=0)]
        public string[] CertificateID { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration", Order=1)]
        public string KeyRotationDuration { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string AdditionalInfo { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=3)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class RecordingJobStateTrack
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string SourceTag { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Destination { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Error { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string State { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=4)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class RotateOptionsExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class NetworkCapabilitiesExtension2
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class SystemCapabilitiesExtension2
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class IOCapabilitiesExtension2
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class LensOffset
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float x { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool xSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float y { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ySpecified { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }
}
