// Types of the ONVIF WSDL/XSD (http://www.onvif.org/ver10/provisioning/wsdl) that the clients and the other data types use but that are not in the
// rest of the source: written from the public schema, with only what the XML needs.
namespace GarriTor.Onvif.Provisioning
{
    [System.ServiceModel.MessageContractAttribute(WrapperName="FocusMove", WrapperNamespace="http://www.onvif.org/ver10/provisioning/wsdl", IsWrapped=true)]
    public partial class FocusMoveRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/provisioning/wsdl", Order=0)]
        public string VideoSource;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/provisioning/wsdl", Order=1)]
        public FocusDirection Direction;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/provisioning/wsdl", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration")]
        public string Timeout;
        public FocusMoveRequest()
        {
        }
        public FocusMoveRequest(string VideoSource, FocusDirection Direction, string Timeout)
        {
            this.VideoSource = VideoSource;
            this.Direction = Direction;
            this.Timeout = Timeout;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="FocusMoveResponse", WrapperNamespace="http://www.onvif.org/ver10/provisioning/wsdl", IsWrapped=true)]
    public partial class FocusMoveResponse
    {
        public FocusMoveResponse()
        {
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="PanMove", WrapperNamespace="http://www.onvif.org/ver10/provisioning/wsdl", IsWrapped=true)]
    public partial class PanMoveRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/provisioning/wsdl", Order=0)]
        public string VideoSource;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/provisioning/wsdl", Order=1)]
        public PanDirection Direction;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/provisioning/wsdl", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration")]
        public string Timeout;
        public PanMoveRequest()
        {
        }
        public PanMoveRequest(string VideoSource, PanDirection Direction, string Timeout)
        {
            this.VideoSource = VideoSource;
            this.Direction = Direction;
            this.Timeout = Timeout;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="PanMoveResponse", WrapperNamespace="http://www.onvif.org/ver10/provisioning/wsdl", IsWrapped=true)]
    public partial class PanMoveResponse
    {
        public PanMoveResponse()
        {
        }
    }

    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.onvif.org/ver10/provisioning/wsdl", ConfigurationName="Provisioning.ProvisioningService")]
    public interface ProvisioningService
    {

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/provisioning/wsdl/GetServiceCapabilities", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Capabilities")]
        GarriTor.Onvif.Provisioning.Capabilities GetServiceCapabilities();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/provisioning/wsdl/GetServiceCapabilities", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Capabilities")]
        System.Threading.Tasks.Task<GarriTor.Onvif.Provisioning.Capabilities> GetServiceCapabilitiesAsync();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/provisioning/wsdl/PanMove", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GarriTor.Onvif.Provisioning.PanMoveResponse PanMove(GarriTor.Onvif.Provisioning.PanMoveRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/provisioning/wsdl/PanMove", ReplyAction="*")]
        System.Threading.Tasks.Task<GarriTor.Onvif.Provisioning.PanMoveResponse> PanMoveAsync(GarriTor.Onvif.Provisioning.PanMoveRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/provisioning/wsdl/TiltMove", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GarriTor.Onvif.Provisioning.TiltMoveResponse TiltMove(GarriTor.Onvif.Provisioning.TiltMoveRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/provisioning/wsdl/TiltMove", ReplyAction="*")]
        System.Threading.Tasks.Task<GarriTor.Onvif.Provisioning.TiltMoveResponse> TiltMoveAsync(GarriTor.Onvif.Provisioning.TiltMoveRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/provisioning/wsdl/ZoomMove", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GarriTor.Onvif.Provisioning.ZoomMoveResponse ZoomMove(GarriTor.Onvif.Provisioning.ZoomMoveRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/provisioning/wsdl/ZoomMove", ReplyAction="*")]
        System.Threading.Tasks.Task<GarriTor.Onvif.Provisioning.ZoomMoveResponse> ZoomMoveAsync(GarriTor.Onvif.Provisioning.ZoomMoveRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/provisioning/wsdl/RollMove", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GarriTor.Onvif.Provisioning.RollMoveResponse RollMove(GarriTor.Onvif.Provisioning.RollMoveRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/provisioning/wsdl/RollMove", ReplyAction="*")]
        System.Threading.Tasks.Task<GarriTor.Onvif.Provisioning.RollMoveResponse> RollMoveAsync(GarriTor.Onvif.Provisioning.RollMoveRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/provisioning/wsdl/FocusMove", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GarriTor.Onvif.Provisioning.FocusMoveResponse FocusMove(GarriTor.Onvif.Provisioning.FocusMoveRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/provisioning/wsdl/FocusMove", ReplyAction="*")]
        System.Threading.Tasks.Task<GarriTor.Onvif.Provisioning.FocusMoveResponse> FocusMoveAsync(GarriTor.Onvif.Provisioning.FocusMoveRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/provisioning/wsdl/Stop", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void Stop(string VideoSource);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/provisioning/wsdl/Stop", ReplyAction="*")]
        System.Threading.Tasks.Task StopAsync(string VideoSource);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/provisioning/wsdl/Usage", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Usage")]
        GarriTor.Onvif.Provisioning.Usage GetUsage(string VideoSource);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/provisioning/wsdl/Usage", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Usage")]
        System.Threading.Tasks.Task<GarriTor.Onvif.Provisioning.Usage> GetUsageAsync(string VideoSource);
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="RollMove", WrapperNamespace="http://www.onvif.org/ver10/provisioning/wsdl", IsWrapped=true)]
    public partial class RollMoveRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/provisioning/wsdl", Order=0)]
        public string VideoSource;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/provisioning/wsdl", Order=1)]
        public RollDirection Direction;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/provisioning/wsdl", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration")]
        public string Timeout;
        public RollMoveRequest()
        {
        }
        public RollMoveRequest(string VideoSource, RollDirection Direction, string Timeout)
        {
            this.VideoSource = VideoSource;
            this.Direction = Direction;
            this.Timeout = Timeout;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="RollMoveResponse", WrapperNamespace="http://www.onvif.org/ver10/provisioning/wsdl", IsWrapped=true)]
    public partial class RollMoveResponse
    {
        public RollMoveResponse()
        {
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="ZoomMoveResponse", WrapperNamespace="http://www.onvif.org/ver10/provisioning/wsdl", IsWrapped=true)]
    public partial class ZoomMoveResponse
    {
        public ZoomMoveResponse()
        {
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/provisioning/wsdl")]
    public partial class Capabilities
    {
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration", Order=0)]
        public string DefaultTimeout { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("Source", Order=1)]
        public SourceCapabilities[] Source { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=2)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/provisioning/wsdl")]
    public enum FocusDirection
    {
        Near,
        Far,
        Auto,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/provisioning/wsdl")]
    public enum PanDirection
    {
        Left,
        Right,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/provisioning/wsdl")]
    public partial class Usage
    {
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger", Order=0)]
        public string Pan { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger", Order=1)]
        public string Tilt { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger", Order=2)]
        public string Zoom { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger", Order=3)]
        public string Roll { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger", Order=4)]
        public string Focus { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=5)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/provisioning/wsdl")]
    public enum RollDirection
    {
        Clockwise,
        Counterclockwise,
        Auto,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/provisioning/wsdl")]
    public enum TiltDirection
    {
        Up,
        Down,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/provisioning/wsdl")]
    public enum ZoomDirection
    {
        Wide,
        Telephoto,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/provisioning/wsdl")]
    public partial class SourceCapabilities
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string VideoSourceToken { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="positiveInteger")]
        public string MaximumPanMoves { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="positiveInteger")]
        public string MaximumTiltMoves { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="positiveInteger")]
        public string MaximumZoomMoves { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="positiveInteger")]
        public string MaximumRollMoves { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool AutoLevel { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AutoLevelSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="positiveInteger")]
        public string MaximumFocusMoves { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool AutoFocus { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AutoFocusSpecified { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }
}
