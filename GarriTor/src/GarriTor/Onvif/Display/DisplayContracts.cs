using System.Xml.Serialization;

// Types of the ONVIF WSDL/XSD (http://www.onvif.org/ver10/display/wsdl) that the clients and the other data types use but that are not in the
// rest of the source: written from the public schema, with only what the XML needs.
namespace GarriTor.Onvif.Display
{
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.onvif.org/ver10/display/wsdl", ConfigurationName="Display.DisplayPort")]
    public interface DisplayPort
    {

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/display/wsdl/GetServiceCapabilities", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Capabilities")]
        Capabilities GetServiceCapabilities();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/display/wsdl/GetServiceCapabilities", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Capabilities")]
        System.Threading.Tasks.Task<Capabilities> GetServiceCapabilitiesAsync();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/display/wsdl/GetLayout", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetLayoutResponse GetLayout(GetLayoutRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/display/wsdl/GetLayout", ReplyAction="*")]
        System.Threading.Tasks.Task<GetLayoutResponse> GetLayoutAsync(GetLayoutRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/display/wsdl/SetLayout", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SetLayoutResponse SetLayout(SetLayoutRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/display/wsdl/SetLayout", ReplyAction="*")]
        System.Threading.Tasks.Task<SetLayoutResponse> SetLayoutAsync(SetLayoutRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/display/wsdl/GetDisplayOptions", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetDisplayOptionsResponse GetDisplayOptions(GetDisplayOptionsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/display/wsdl/GetDisplayOptions", ReplyAction="*")]
        System.Threading.Tasks.Task<GetDisplayOptionsResponse> GetDisplayOptionsAsync(GetDisplayOptionsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/display/wsdl/GetPaneConfigurations", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetPaneConfigurationsResponse GetPaneConfigurations(GetPaneConfigurationsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/display/wsdl/GetPaneConfigurations", ReplyAction="*")]
        System.Threading.Tasks.Task<GetPaneConfigurationsResponse> GetPaneConfigurationsAsync(GetPaneConfigurationsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/display/wsdl/GetPaneConfiguration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetPaneConfigurationResponse GetPaneConfiguration(GetPaneConfigurationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/display/wsdl/GetPaneConfiguration", ReplyAction="*")]
        System.Threading.Tasks.Task<GetPaneConfigurationResponse> GetPaneConfigurationAsync(GetPaneConfigurationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/display/wsdl/SetPaneConfigurations", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SetPaneConfigurationsResponse SetPaneConfigurations(SetPaneConfigurationsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/display/wsdl/SetPaneConfigurations", ReplyAction="*")]
        System.Threading.Tasks.Task<SetPaneConfigurationsResponse> SetPaneConfigurationsAsync(SetPaneConfigurationsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/display/wsdl/SetPaneConfiguration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SetPaneConfigurationResponse SetPaneConfiguration(SetPaneConfigurationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/display/wsdl/SetPaneConfiguration", ReplyAction="*")]
        System.Threading.Tasks.Task<SetPaneConfigurationResponse> SetPaneConfigurationAsync(SetPaneConfigurationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/display/wsdl/CreatePaneConfiguration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CreatePaneConfigurationResponse CreatePaneConfiguration(CreatePaneConfigurationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/display/wsdl/CreatePaneConfiguration", ReplyAction="*")]
        System.Threading.Tasks.Task<CreatePaneConfigurationResponse> CreatePaneConfigurationAsync(CreatePaneConfigurationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/display/wsdl/DeletePaneConfiguration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DeletePaneConfigurationResponse DeletePaneConfiguration(DeletePaneConfigurationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/display/wsdl/DeletePaneConfiguration", ReplyAction="*")]
        System.Threading.Tasks.Task<DeletePaneConfigurationResponse> DeletePaneConfigurationAsync(DeletePaneConfigurationRequest request);
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/display/wsdl")]
    public partial class Capabilities
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool FixedLayout { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FixedLayoutSpecified { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }
}
