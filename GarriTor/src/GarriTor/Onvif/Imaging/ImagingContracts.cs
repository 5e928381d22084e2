using System.ServiceModel;

// Types of the ONVIF WSDL/XSD (http://www.onvif.org/ver20/imaging/wsdl) that the clients and the other data types use but that are not in the
// rest of the source: written from the public schema, with only what the XML needs.
namespace GarriTor.Onvif.Imaging
{
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.onvif.org/ver20/imaging/wsdl", ConfigurationName="Imaging.ImagingPort")]
    public interface ImagingPort
    {

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/imaging/wsdl/GetServiceCapabilities", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Capabilities")]
        Capabilities GetServiceCapabilities();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/imaging/wsdl/GetServiceCapabilities", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Capabilities")]
        System.Threading.Tasks.Task<Capabilities> GetServiceCapabilitiesAsync();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/imaging/wsdl/GetImagingSettings", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ImagingSettings")]
        ImagingSettings20 GetImagingSettings(string VideoSourceToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/imaging/wsdl/GetImagingSettings", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ImagingSettings")]
        System.Threading.Tasks.Task<ImagingSettings20> GetImagingSettingsAsync(string VideoSourceToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/imaging/wsdl/SetImagingSettings", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SetImagingSettings(string VideoSourceToken, ImagingSettings20 ImagingSettings, bool ForcePersistence);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/imaging/wsdl/SetImagingSettings", ReplyAction="*")]
        System.Threading.Tasks.Task SetImagingSettingsAsync(string VideoSourceToken, ImagingSettings20 ImagingSettings, bool ForcePersistence);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/imaging/wsdl/GetOptions", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ImagingOptions")]
        ImagingOptions20 GetOptions(string VideoSourceToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/imaging/wsdl/GetOptions", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ImagingOptions")]
        System.Threading.Tasks.Task<ImagingOptions20> GetOptionsAsync(string VideoSourceToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/imaging/wsdl/Move", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void Move(string VideoSourceToken, FocusMove Focus);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/imaging/wsdl/Move", ReplyAction="*")]
        System.Threading.Tasks.Task MoveAsync(string VideoSourceToken, FocusMove Focus);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/imaging/wsdl/GetMoveOptions", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="MoveOptions")]
        MoveOptions20 GetMoveOptions(string VideoSourceToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/imaging/wsdl/GetMoveOptions", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="MoveOptions")]
        System.Threading.Tasks.Task<MoveOptions20> GetMoveOptionsAsync(string VideoSourceToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/imaging/wsdl/FocusStop", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void Stop(string VideoSourceToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/imaging/wsdl/FocusStop", ReplyAction="*")]
        System.Threading.Tasks.Task StopAsync(string VideoSourceToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/imaging/wsdl/GetStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Status")]
        ImagingStatus20 GetStatus(string VideoSourceToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/imaging/wsdl/GetStatus", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Status")]
        System.Threading.Tasks.Task<ImagingStatus20> GetStatusAsync(string VideoSourceToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/imaging/wsdl/GetPresets", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetPresetsResponse GetPresets(GetPresetsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/imaging/wsdl/GetPresets", ReplyAction="*")]
        System.Threading.Tasks.Task<GetPresetsResponse> GetPresetsAsync(GetPresetsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/imaging/wsdl/GetCurrentPreset", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Preset")]
        GarriTor.Onvif.Imaging.ImagingPreset GetCurrentPreset(string VideoSourceToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/imaging/wsdl/GetCurrentPreset", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Preset")]
        System.Threading.Tasks.Task<GarriTor.Onvif.Imaging.ImagingPreset> GetCurrentPresetAsync(string VideoSourceToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/imaging/wsdl/SetCurrentPreset", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SetCurrentPreset(string VideoSourceToken, string PresetToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/imaging/wsdl/SetCurrentPreset", ReplyAction="*")]
        System.Threading.Tasks.Task SetCurrentPresetAsync(string VideoSourceToken, string PresetToken);
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver20/imaging/wsdl")]
    public partial class Capabilities
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ImageStabilization { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImageStabilizationSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Presets { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PresetsSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool AdaptablePreset { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdaptablePresetSpecified { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver20/imaging/wsdl")]
    public partial class ImagingPreset
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Name { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string token { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string type { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }
}
