// Types of the ONVIF WSDL/XSD (http://www.onvif.org/ver10/credential/wsdl) that the clients and the other data types use but that are not in the
// rest of the source: written from the public schema, with only what the XML needs.
namespace GarriTor.Onvif.Credential
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/credential/wsdl")]
    public partial class CredentialExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }
}
