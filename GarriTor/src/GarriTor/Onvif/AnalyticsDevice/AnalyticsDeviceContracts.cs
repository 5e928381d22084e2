// Types of the ONVIF WSDL/XSD (http://www.onvif.org/ver10/analyticsdevice/wsdl) that the clients and the other data types use but that are not in the
// rest of the source: written from the public schema, with only what the XML needs.
namespace GarriTor.Onvif.AnalyticsDevice
{
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", ConfigurationName="AnalyticsDevice.AnalyticsDevicePort")]
    public interface AnalyticsDevicePort
    {

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/analyticsdevice/wsdl/GetServiceCapabilities", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Capabilities")]
        GarriTor.Onvif.AnalyticsDevice.Capabilities GetServiceCapabilities();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/analyticsdevice/wsdl/GetServiceCapabilities", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Capabilities")]
        System.Threading.Tasks.Task<GarriTor.Onvif.AnalyticsDevice.Capabilities> GetServiceCapabilitiesAsync();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/analyticsdevice/wsdl/DeleteAnalyticsEngineControl", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void DeleteAnalyticsEngineControl(string ConfigurationToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/analyticsdevice/wsdl/DeleteAnalyticsEngineControl", ReplyAction="*")]
        System.Threading.Tasks.Task DeleteAnalyticsEngineControlAsync(string ConfigurationToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/analyticsdevice/wsdl/CreateAnalyticsEngineControl", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GarriTor.Onvif.AnalyticsDevice.CreateAnalyticsEngineControlResponse CreateAnalyticsEngineControl(GarriTor.Onvif.AnalyticsDevice.CreateAnalyticsEngineControlRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/analyticsdevice/wsdl/CreateAnalyticsEngineControl", ReplyAction="*")]
        System.Threading.Tasks.Task<GarriTor.Onvif.AnalyticsDevice.CreateAnalyticsEngineControlResponse> CreateAnalyticsEngineControlAsync(GarriTor.Onvif.AnalyticsDevice.CreateAnalyticsEngineControlRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/analyticsdevice/wsdl/SetAnalyticsEngineControl", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SetAnalyticsEngineControl(GarriTor.Onvif.AnalyticsEngineControl Configuration, bool ForcePersistence);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/analyticsdevice/wsdl/SetAnalyticsEngineControl", ReplyAction="*")]
        System.Threading.Tasks.Task SetAnalyticsEngineControlAsync(GarriTor.Onvif.AnalyticsEngineControl Configuration, bool ForcePersistence);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/analyticsdevice/wsdl/GetAnalyticsEngineControl", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Configuration")]
        GarriTor.Onvif.AnalyticsEngineControl GetAnalyticsEngineControl(string ConfigurationToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/analyticsdevice/wsdl/GetAnalyticsEngineControl", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Configuration")]
        System.Threading.Tasks.Task<GarriTor.Onvif.AnalyticsEngineControl> GetAnalyticsEngineControlAsync(string ConfigurationToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/analyticsdevice/wsdl/GetAnalyticsEngineControls", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GarriTor.Onvif.AnalyticsDevice.GetAnalyticsEngineControlsResponse GetAnalyticsEngineControls(GarriTor.Onvif.AnalyticsDevice.GetAnalyticsEngineControlsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/analyticsdevice/wsdl/GetAnalyticsEngineControls", ReplyAction="*")]
        System.Threading.Tasks.Task<GarriTor.Onvif.AnalyticsDevice.GetAnalyticsEngineControlsResponse> GetAnalyticsEngineControlsAsync(GarriTor.Onvif.AnalyticsDevice.GetAnalyticsEngineControlsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/analyticsdevice/wsdl/GetAnalyticsEngine", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Configuration")]
        GarriTor.Onvif.AnalyticsEngine GetAnalyticsEngine(string ConfigurationToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/analyticsdevice/wsdl/GetAnalyticsEngine", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Configuration")]
        System.Threading.Tasks.Task<GarriTor.Onvif.AnalyticsEngine> GetAnalyticsEngineAsync(string ConfigurationToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/analyticsdevice/wsdl/GetAnalyticsEngines", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GarriTor.Onvif.AnalyticsDevice.GetAnalyticsEnginesResponse GetAnalyticsEngines(GarriTor.Onvif.AnalyticsDevice.GetAnalyticsEnginesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/analyticsdevice/wsdl/GetAnalyticsEngines", ReplyAction="*")]
        System.Threading.Tasks.Task<GarriTor.Onvif.AnalyticsDevice.GetAnalyticsEnginesResponse> GetAnalyticsEnginesAsync(GarriTor.Onvif.AnalyticsDevice.GetAnalyticsEnginesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/analyticsdevice/wsdl/SetVideoAnalyticsConfiguration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SetVideoAnalyticsConfiguration(GarriTor.Onvif.VideoAnalyticsConfiguration Configuration, bool ForcePersistence);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/analyticsdevice/wsdl/SetVideoAnalyticsConfiguration", ReplyAction="*")]
        System.Threading.Tasks.Task SetVideoAnalyticsConfigurationAsync(GarriTor.Onvif.VideoAnalyticsConfiguration Configuration, bool ForcePersistence);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/analyticsdevice/wsdl/SetAnalyticsEngineInput", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SetAnalyticsEngineInput(GarriTor.Onvif.AnalyticsEngineInput Configuration, bool ForcePersistence);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/analyticsdevice/wsdl/SetAnalyticsEngineInput", ReplyAction="*")]
        System.Threading.Tasks.Task SetAnalyticsEngineInputAsync(GarriTor.Onvif.AnalyticsEngineInput Configuration, bool ForcePersistence);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/analyticsdevice/wsdl/GetAnalyticsEngineInput", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Configuration")]
        GarriTor.Onvif.AnalyticsEngineInput GetAnalyticsEngineInput(string ConfigurationToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/analyticsdevice/wsdl/GetAnalyticsEngineInput", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Configuration")]
        System.Threading.Tasks.Task<GarriTor.Onvif.AnalyticsEngineInput> GetAnalyticsEngineInputAsync(string ConfigurationToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/analyticsdevice/wsdl/GetAnalyticsEngineInputs", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GarriTor.Onvif.AnalyticsDevice.GetAnalyticsEngineInputsResponse GetAnalyticsEngineInputs(GarriTor.Onvif.AnalyticsDevice.GetAnalyticsEngineInputsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/analyticsdevice/wsdl/GetAnalyticsEngineInputs", ReplyAction="*")]
        System.Threading.Tasks.Task<GarriTor.Onvif.AnalyticsDevice.GetAnalyticsEngineInputsResponse> GetAnalyticsEngineInputsAsync(GarriTor.Onvif.AnalyticsDevice.GetAnalyticsEngineInputsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/analyticsdevice/wsdl/GetAnalyticsDeviceStreamUri", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GarriTor.Onvif.AnalyticsDevice.GetAnalyticsDeviceStreamUriResponse GetAnalyticsDeviceStreamUri(GarriTor.Onvif.AnalyticsDevice.GetAnalyticsDeviceStreamUriRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/analyticsdevice/wsdl/GetAnalyticsDeviceStreamUri", ReplyAction="*")]
        System.Threading.Tasks.Task<GarriTor.Onvif.AnalyticsDevice.GetAnalyticsDeviceStreamUriResponse> GetAnalyticsDeviceStreamUriAsync(GarriTor.Onvif.AnalyticsDevice.GetAnalyticsDeviceStreamUriRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/analyticsdevice/wsdl/GetVideoAnalyticsConfiguration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Configuration")]
        GarriTor.Onvif.VideoAnalyticsConfiguration GetVideoAnalyticsConfiguration(string ConfigurationToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/analyticsdevice/wsdl/GetVideoAnalyticsConfiguration", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Configuration")]
        System.Threading.Tasks.Task<GarriTor.Onvif.VideoAnalyticsConfiguration> GetVideoAnalyticsConfigurationAsync(string ConfigurationToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/analyticsdevice/wsdl/CreateAnalyticsEngineInputs", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GarriTor.Onvif.AnalyticsDevice.CreateAnalyticsEngineInputsResponse CreateAnalyticsEngineInputs(GarriTor.Onvif.AnalyticsDevice.CreateAnalyticsEngineInputsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/analyticsdevice/wsdl/CreateAnalyticsEngineInputs", ReplyAction="*")]
        System.Threading.Tasks.Task<GarriTor.Onvif.AnalyticsDevice.CreateAnalyticsEngineInputsResponse> CreateAnalyticsEngineInputsAsync(GarriTor.Onvif.AnalyticsDevice.CreateAnalyticsEngineInputsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/analyticsdevice/wsdl/DeleteAnalyticsEngineInputs", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GarriTor.Onvif.AnalyticsDevice.DeleteAnalyticsEngineInputsResponse DeleteAnalyticsEngineInputs(GarriTor.Onvif.AnalyticsDevice.DeleteAnalyticsEngineInputsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/analyticsdevice/wsdl/DeleteAnalyticsEngineInputs", ReplyAction="*")]
        System.Threading.Tasks.Task<GarriTor.Onvif.AnalyticsDevice.DeleteAnalyticsEngineInputsResponse> DeleteAnalyticsEngineInputsAsync(GarriTor.Onvif.AnalyticsDevice.DeleteAnalyticsEngineInputsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/analyticsdevice/wsdl/GetAnalyticsState", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="State")]
        GarriTor.Onvif.AnalyticsStateInformation GetAnalyticsState(string AnalyticsEngineControlToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/analyticsdevice/wsdl/GetAnalyticsState", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="State")]
        System.Threading.Tasks.Task<GarriTor.Onvif.AnalyticsStateInformation> GetAnalyticsStateAsync(string AnalyticsEngineControlToken);
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateAnalyticsEngineControl", WrapperNamespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", IsWrapped=true)]
    public partial class CreateAnalyticsEngineControlRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", Order=0)]
        public global::GarriTor.Onvif.AnalyticsEngineControl Configuration;
        public CreateAnalyticsEngineControlRequest()
        {
        }
        public CreateAnalyticsEngineControlRequest(global::GarriTor.Onvif.AnalyticsEngineControl Configuration)
        {
            this.Configuration = Configuration;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateAnalyticsEngineControlResponse", WrapperNamespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", IsWrapped=true)]
    public partial class CreateAnalyticsEngineControlResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Configuration")]
        public global::GarriTor.Onvif.AnalyticsEngineInput[] Configuration;
        public CreateAnalyticsEngineControlResponse()
        {
        }
        public CreateAnalyticsEngineControlResponse(global::GarriTor.Onvif.AnalyticsEngineInput[] Configuration)
        {
            this.Configuration = Configuration;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateAnalyticsEngineInputs", WrapperNamespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", IsWrapped=true)]
    public partial class CreateAnalyticsEngineInputsRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Configuration")]
        public global::GarriTor.Onvif.AnalyticsEngineInput[] Configuration;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("ForcePersistence")]
        public bool[] ForcePersistence;
        public CreateAnalyticsEngineInputsRequest()
        {
        }
        public CreateAnalyticsEngineInputsRequest(global::GarriTor.Onvif.AnalyticsEngineInput[] Configuration, bool[] ForcePersistence)
        {
            this.Configuration = Configuration;
            this.ForcePersistence = ForcePersistence;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateAnalyticsEngineInputsResponse", WrapperNamespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", IsWrapped=true)]
    public partial class CreateAnalyticsEngineInputsResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Configuration")]
        public global::GarriTor.Onvif.AnalyticsEngineInput[] Configuration;
        public CreateAnalyticsEngineInputsResponse()
        {
        }
        public CreateAnalyticsEngineInputsResponse(global::GarriTor.Onvif.AnalyticsEngineInput[] Configuration)
        {
            this.Configuration = Configuration;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteAnalyticsEngineInputs", WrapperNamespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", IsWrapped=true)]
    public partial class DeleteAnalyticsEngineInputsRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("ConfigurationToken")]
        public string[] ConfigurationToken;
        public DeleteAnalyticsEngineInputsRequest()
        {
        }
        public DeleteAnalyticsEngineInputsRequest(string[] ConfigurationToken)
        {
            this.ConfigurationToken = ConfigurationToken;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteAnalyticsEngineInputsResponse", WrapperNamespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", IsWrapped=true)]
    public partial class DeleteAnalyticsEngineInputsResponse
    {
        public DeleteAnalyticsEngineInputsResponse()
        {
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAnalyticsDeviceStreamUri", WrapperNamespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", IsWrapped=true)]
    public partial class GetAnalyticsDeviceStreamUriRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", Order=0)]
        public global::GarriTor.Onvif.StreamSetup StreamSetup;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", Order=1)]
        public string AnalyticsEngineControlToken;
        public GetAnalyticsDeviceStreamUriRequest()
        {
        }
        public GetAnalyticsDeviceStreamUriRequest(global::GarriTor.Onvif.StreamSetup StreamSetup, string AnalyticsEngineControlToken)
        {
            this.StreamSetup = StreamSetup;
            this.AnalyticsEngineControlToken = AnalyticsEngineControlToken;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAnalyticsDeviceStreamUriResponse", WrapperNamespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", IsWrapped=true)]
    public partial class GetAnalyticsDeviceStreamUriResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI")]
        public string Uri;
        public GetAnalyticsDeviceStreamUriResponse()
        {
        }
        public GetAnalyticsDeviceStreamUriResponse(string Uri)
        {
            this.Uri = Uri;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAnalyticsEngineControls", WrapperNamespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", IsWrapped=true)]
    public partial class GetAnalyticsEngineControlsRequest
    {
        public GetAnalyticsEngineControlsRequest()
        {
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAnalyticsEngineControlsResponse", WrapperNamespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", IsWrapped=true)]
    public partial class GetAnalyticsEngineControlsResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("AnalyticsEngineControls")]
        public global::GarriTor.Onvif.AnalyticsEngineControl[] AnalyticsEngineControls;
        public GetAnalyticsEngineControlsResponse()
        {
        }
        public GetAnalyticsEngineControlsResponse(global::GarriTor.Onvif.AnalyticsEngineControl[] AnalyticsEngineControls)
        {
            this.AnalyticsEngineControls = AnalyticsEngineControls;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAnalyticsEngineInputs", WrapperNamespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", IsWrapped=true)]
    public partial class GetAnalyticsEngineInputsRequest
    {
        public GetAnalyticsEngineInputsRequest()
        {
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAnalyticsEngineInputsResponse", WrapperNamespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", IsWrapped=true)]
    public partial class GetAnalyticsEngineInputsResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Configuration")]
        public global::GarriTor.Onvif.AnalyticsEngineInput[] Configuration;
        public GetAnalyticsEngineInputsResponse()
        {
        }
        public GetAnalyticsEngineInputsResponse(global::GarriTor.Onvif.AnalyticsEngineInput[] Configuration)
        {
            this.Configuration = Configuration;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAnalyticsEngines", WrapperNamespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", IsWrapped=true)]
    public partial class GetAnalyticsEnginesRequest
    {
        public GetAnalyticsEnginesRequest()
        {
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAnalyticsEnginesResponse", WrapperNamespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", IsWrapped=true)]
    public partial class GetAnalyticsEnginesResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Configuration")]
        public global::GarriTor.Onvif.AnalyticsEngine[] Configuration;
        public GetAnalyticsEnginesResponse()
        {
        }
        public GetAnalyticsEnginesResponse(global::GarriTor.Onvif.AnalyticsEngine[] Configuration)
        {
            this.Configuration = Configuration;
        }
    }
}
