// Types of the ONVIF WSDL/XSD (http://www.onvif.org/ver10/deviceIO/wsdl) that the clients and the other data types use but that are not in the
// rest of the source: written from the public schema, with only what the XML needs.
namespace GarriTor.Onvif.DeviceIO
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/deviceIO/wsdl")]
    public partial class Capabilities1
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int VideoSources { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VideoSourcesSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int VideoOutputs { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VideoOutputsSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int AudioSources { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AudioSourcesSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int AudioOutputs { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AudioOutputsSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int RelayOutputs { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RelayOutputsSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int SerialPorts { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SerialPortsSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int DigitalInputs { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DigitalInputsSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool DigitalInputOptions { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DigitalInputOptionsSpecified { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/deviceIO/wsdl")]
    public enum ParityBit
    {
        None,
        Even,
        Odd,
        Mark,
        Space,
        Extended,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/deviceIO/wsdl")]
    public partial class RelayOutputOptions
    {
        [System.Xml.Serialization.XmlElementAttribute("Mode", Order=0)]
        public global::GarriTor.Onvif.RelayMode[] Mode { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string DelayTimes { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool Discrete { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DiscreteSpecified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public RelayOutputOptionsExtension Extension { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string token { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/deviceIO/wsdl")]
    public partial class SerialPort : global::GarriTor.Onvif.DeviceEntity
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/deviceIO/wsdl")]
    public enum SerialPortType
    {
        RS232,
        RS422HalfDuplex,
        RS422FullDuplex,
        RS485HalfDuplex,
        RS485FullDuplex,
        Generic,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/deviceIO/wsdl")]
    public partial class RelayOutputOptionsExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }
}
