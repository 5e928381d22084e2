namespace GarriTor.Onvif.Display {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetPaneConfiguration", WrapperNamespace="http://www.onvif.org/ver10/display/wsdl", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SetPaneConfigurationRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/display/wsdl", Order=0)]
        public string VideoOutput;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/display/wsdl", Order=1)]
        public PaneConfiguration PaneConfiguration;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any;
        
        /// <remarks/>
        public SetPaneConfigurationRequest() {
        }
        
        /// <remarks/>
        public SetPaneConfigurationRequest(string VideoOutput, PaneConfiguration PaneConfiguration, System.Xml.XmlElement[] Any) {
            this.VideoOutput = VideoOutput;
            this.PaneConfiguration = PaneConfiguration;
            this.Any = Any;
        }
    }
    
    /// <remarks/>
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetPaneConfigurationResponse", WrapperNamespace="http://www.onvif.org/ver10/display/wsdl", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SetPaneConfigurationResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any;
        
        /// <remarks/>
        public SetPaneConfigurationResponse() {
        }
        
        /// <remarks/>
        public SetPaneConfigurationResponse(System.Xml.XmlElement[] Any) {
            this.Any = Any;
        }
    }
    
    /// <remarks/>
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreatePaneConfiguration", WrapperNamespace="http://www.onvif.org/ver10/display/wsdl", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class CreatePaneConfigurationRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/display/wsdl", Order=0)]
        public string VideoOutput;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/display/wsdl", Order=1)]
        public PaneConfiguration PaneConfiguration;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any;
        
        /// <remarks/>
        public CreatePaneConfigurationRequest() {
        }
        
        /// <remarks/>
        public CreatePaneConfigurationRequest(string VideoOutput, PaneConfiguration PaneConfiguration, System.Xml.XmlElement[] Any) {
            this.VideoOutput = VideoOutput;
            this.PaneConfiguration = PaneConfiguration;
            this.Any = Any;
        }
    }
    
    /// <remarks/>
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreatePaneConfigurationResponse", WrapperNamespace="http://www.onvif.org/ver10/display/wsdl", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class CreatePaneConfigurationResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/display/wsdl", Order=0)]
        public string PaneToken;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any;
        
        /// <remarks/>
        public CreatePaneConfigurationResponse() {
        }
        
        /// <remarks/>
        public CreatePaneConfigurationResponse(string PaneToken, System.Xml.XmlElement[] Any) {
            this.PaneToken = PaneToken;
            this.Any = Any;
        }
    }
    
    /// <remarks/>
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeletePaneConfiguration", WrapperNamespace="http://www.onvif.org/ver10/display/wsdl", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class DeletePaneConfigurationRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/display/wsdl", Order=0)]
        public string VideoOutput;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/display/wsdl", Order=1)]
        public string PaneToken;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any;
        
        /// <remarks/>
        public DeletePaneConfigurationRequest() {
        }
        
        /// <remarks/>
        public DeletePaneConfigurationRequest(string VideoOutput, string PaneToken, System.Xml.XmlElement[] Any) {
            this.VideoOutput = VideoOutput;
            this.PaneToken = PaneToken;
            this.Any = Any;
        }
    }
    
    /// <remarks/>
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeletePaneConfigurationResponse", WrapperNamespace="http://www.onvif.org/ver10/display/wsdl", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class DeletePaneConfigurationResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any;
        
        /// <remarks/>
        public DeletePaneConfigurationResponse() {
        }
        
        /// <remarks/>
        public DeletePaneConfigurationResponse(System.Xml.XmlElement[] Any) {
            this.Any = Any;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class DisplayPortClient : System.ServiceModel.ClientBase<DisplayPort>, DisplayPort {
        
        /// <remarks/>
        public DisplayPortClient() {
        }
        
        /// <remarks/>
        public DisplayPortClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <remarks/>
        public DisplayPortClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public DisplayPortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public DisplayPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <remarks/>
        public Capabilities GetServiceCapabilities() {
            return base.Channel.GetServiceCapabilities();
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<Capabilities> GetServiceCapabilitiesAsync() {
            return base.Channel.GetServiceCapabilitiesAsync();
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetLayoutResponse DisplayPort.GetLayout(GetLayoutRequest request) {
            return base.Channel.GetLayout(request);
        }
        
        /// <remarks/>
        public Layout GetLayout(string VideoOutput, ref System.Xml.XmlElement[] Any) {
            GetLayoutRequest inValue = new GetLayoutRequest();
            inValue.VideoOutput = VideoOutput;
            inValue.Any = Any;
            GetLayoutResponse retVal = ((DisplayPort)(this)).GetLayout(inValue);
            Any = retVal.Any;
            return retVal.Layout;
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<GetLayoutResponse> GetLayoutAsync(GetLayoutRequest request) {
            return base.Channel.GetLayoutAsync(request);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetLayoutResponse DisplayPort.SetLayout(SetLayoutRequest request) {
            return base.Channel.SetLayout(request);
        }
        
        /// <remarks/>
        public void SetLayout(string VideoOutput, Layout Layout, ref System.Xml.XmlElement[] Any) {
            SetLayoutRequest inValue = new SetLayoutRequest();
            inValue.VideoOutput = VideoOutput;
            inValue.Layout = Layout;
            inValue.Any = Any;
            SetLayoutResponse retVal = ((DisplayPort)(this)).SetLayout(inValue);
            Any = retVal.Any;
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<SetLayoutResponse> SetLayoutAsync(SetLayoutRequest request) {
            return base.Channel.SetLayoutAsync(request);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDisplayOptionsResponse DisplayPort.GetDisplayOptions(GetDisplayOptionsRequest request) {
            return base.Channel.GetDisplayOptions(request);
        }
        
        /// <remarks/>
        public LayoutOptions GetDisplayOptions(string VideoOutput, ref System.Xml.XmlElement[] Any, out CodingCapabilities CodingCapabilities) {
            GetDisplayOptionsRequest inValue = new GetDisplayOptionsRequest();
            inValue.VideoOutput = VideoOutput;
            inValue.Any = Any;
            GetDisplayOptionsResponse retVal = ((DisplayPort)(this)).GetDisplayOptions(inValue);
            CodingCapabilities = retVal.CodingCapabilities;
            Any = retVal.Any;
            return retVal.LayoutOptions;
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<GetDisplayOptionsResponse> GetDisplayOptionsAsync(GetDisplayOptionsRequest request) {
            return base.Channel.GetDisplayOptionsAsync(request);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPaneConfigurationsResponse DisplayPort.GetPaneConfigurations(GetPaneConfigurationsRequest request) {
            return base.Channel.GetPaneConfigurations(request);
        }
        
        /// <remarks/>
        public PaneConfiguration[] GetPaneConfigurations(string VideoOutput, System.Xml.XmlElement[] Any) {
            GetPaneConfigurationsRequest inValue = new GetPaneConfigurationsRequest();
            inValue.VideoOutput = VideoOutput;
            inValue.Any = Any;
            return ((DisplayPort)(this)).GetPaneConfigurations(inValue).PaneConfiguration;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetPaneConfigurationsResponse> DisplayPort.GetPaneConfigurationsAsync(GetPaneConfigurationsRequest request) {
            return base.Channel.GetPaneConfigurationsAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<GetPaneConfigurationsResponse> GetPaneConfigurationsAsync(string VideoOutput, System.Xml.XmlElement[] Any) {
            GetPaneConfigurationsRequest inValue = new GetPaneConfigurationsRequest();
            inValue.VideoOutput = VideoOutput;
            inValue.Any = Any;
            return ((DisplayPort)(this)).GetPaneConfigurationsAsync(inValue);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPaneConfigurationResponse DisplayPort.GetPaneConfiguration(GetPaneConfigurationRequest request) {
            return base.Channel.GetPaneConfiguration(request);
        }
        
        /// <remarks/>
        public PaneConfiguration GetPaneConfiguration(string VideoOutput, string Pane, ref System.Xml.XmlElement[] Any) {
            GetPaneConfigurationRequest inValue = new GetPaneConfigurationRequest();
            inValue.VideoOutput = VideoOutput;
            inValue.Pane = Pane;
            inValue.Any = Any;
            GetPaneConfigurationResponse retVal = ((DisplayPort)(this)).GetPaneConfiguration(inValue);
            Any = retVal.Any;
            return retVal.PaneConfiguration;
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<GetPaneConfigurationResponse> GetPaneConfigurationAsync(GetPaneConfigurationRequest request) {
            return base.Channel.GetPaneConfigurationAsync(request);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetPaneConfigurationsResponse DisplayPort.SetPaneConfigurations(SetPaneConfigurationsRequest request) {
            return base.Channel.SetPaneConfigurations(request);
        }
        
        /// <remarks/>
        public System.Xml.XmlElement[] SetPaneConfigurations(string VideoOutput, PaneConfiguration[] PaneConfiguration) {
            SetPaneConfigurationsRequest inValue = new SetPaneConfigurationsRequest();
            inValue.VideoOutput = VideoOutput;
            inValue.PaneConfiguration = PaneConfiguration;
            return ((DisplayPort)(this)).SetPaneConfigurations(inValue).Any;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SetPaneConfigurationsResponse> DisplayPort.SetPaneConfigurationsAsync(SetPaneConfigurationsRequest request) {
            return base.Channel.SetPaneConfigurationsAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<SetPaneConfigurationsResponse> SetPaneConfigurationsAsync(string VideoOutput, PaneConfiguration[] PaneConfiguration) {
            SetPaneConfigurationsRequest inValue = new SetPaneConfigurationsRequest();
            inValue.VideoOutput = VideoOutput;
            inValue.PaneConfiguration = PaneConfiguration;
            return ((DisplayPort)(this)).SetPaneConfigurationsAsync(inValue);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetPaneConfigurationResponse DisplayPort.SetPaneConfiguration(SetPaneConfigurationRequest request) {
            return base.Channel.SetPaneConfiguration(request);
        }
        
        /// <remarks/>
        public void SetPaneConfiguration(string VideoOutput, PaneConfiguration PaneConfiguration, ref System.Xml.XmlElement[] Any) {
            SetPaneConfigurationRequest inValue = new SetPaneConfigurationRequest();
            inValue.VideoOutput = VideoOutput;
            inValue.PaneConfiguration = PaneConfiguration;
            inValue.Any = Any;
            SetPaneConfigurationResponse retVal = ((DisplayPort)(this)).SetPaneConfiguration(inValue);
            Any = retVal.Any;
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<SetPaneConfigurationResponse> SetPaneConfigurationAsync(SetPaneConfigurationRequest request) {
            return base.Channel.SetPaneConfigurationAsync(request);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreatePaneConfigurationResponse DisplayPort.CreatePaneConfiguration(CreatePaneConfigurationRequest request) {
            return base.Channel.CreatePaneConfiguration(request);
        }
        
        /// <remarks/>
        public string CreatePaneConfiguration(string VideoOutput, PaneConfiguration PaneConfiguration, ref System.Xml.XmlElement[] Any) {
            CreatePaneConfigurationRequest inValue = new CreatePaneConfigurationRequest();
            inValue.VideoOutput = VideoOutput;
            inValue.PaneConfiguration = PaneConfiguration;
            inValue.Any = Any;
            CreatePaneConfigurationResponse retVal = ((DisplayPort)(this)).CreatePaneConfiguration(inValue);
            Any = retVal.Any;
            return retVal.PaneToken;
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<CreatePaneConfigurationResponse> CreatePaneConfigurationAsync(CreatePaneConfigurationRequest request) {
            return base.Channel.CreatePaneConfigurationAsync(request);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeletePaneConfigurationResponse DisplayPort.DeletePaneConfiguration(DeletePaneConfigurationRequest request) {
            return base.Channel.DeletePaneConfiguration(request);
        }
        
        /// <remarks/>
        public void DeletePaneConfiguration(string VideoOutput, string PaneToken, ref System.Xml.XmlElement[] Any) {
            DeletePaneConfigurationRequest inValue = new DeletePaneConfigurationRequest();
            inValue.VideoOutput = VideoOutput;
            inValue.PaneToken = PaneToken;
            inValue.Any = Any;
            DeletePaneConfigurationResponse retVal = ((DisplayPort)(this)).DeletePaneConfiguration(inValue);
            Any = retVal.Any;
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<DeletePaneConfigurationResponse> DeletePaneConfigurationAsync(DeletePaneConfigurationRequest request) {
            return base.Channel.DeletePaneConfigurationAsync(request);
        }
    }
}
