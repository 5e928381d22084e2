namespace GarriTor.Onvif.AdvancedSecurity {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetNetworkInterfaceDot1XConfigurationResponse", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class SetNetworkInterfaceDot1XConfigurationResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        public bool RebootNeeded;
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SetNetworkInterfaceDot1XConfigurationResponse() {
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SetNetworkInterfaceDot1XConfigurationResponse(bool RebootNeeded) {
            this.RebootNeeded = RebootNeeded;
        }
    }
}
namespace GarriTor.Onvif.AdvancedSecurity {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetNetworkInterfaceDot1XConfiguration", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetNetworkInterfaceDot1XConfigurationRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        public string token;
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetNetworkInterfaceDot1XConfigurationRequest() {
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetNetworkInterfaceDot1XConfigurationRequest(string token) {
            this.token = token;
        }
    }
}
namespace GarriTor.Onvif.AdvancedSecurity {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetNetworkInterfaceDot1XConfigurationResponse", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetNetworkInterfaceDot1XConfigurationResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="NCName")]
        public string Dot1XID;
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetNetworkInterfaceDot1XConfigurationResponse() {
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetNetworkInterfaceDot1XConfigurationResponse(string Dot1XID) {
            this.Dot1XID = Dot1XID;
        }
    }
}
namespace GarriTor.Onvif.AdvancedSecurity {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Dot1XClient : System.ServiceModel.ClientBase<GarriTor.Onvif.AdvancedSecurity.Dot1X>, GarriTor.Onvif.AdvancedSecurity.Dot1X {
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Dot1XClient() {
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Dot1XClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Dot1XClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Dot1XClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Dot1XClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GarriTor.Onvif.AdvancedSecurity.AddDot1XConfigurationResponse GarriTor.Onvif.AdvancedSecurity.Dot1X.AddDot1XConfiguration(GarriTor.Onvif.AdvancedSecurity.AddDot1XConfigurationRequest request) {
            return base.Channel.AddDot1XConfiguration(request);
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string AddDot1XConfiguration(GarriTor.Onvif.AdvancedSecurity.Dot1XConfiguration Dot1XConfiguration) {
            GarriTor.Onvif.AdvancedSecurity.AddDot1XConfigurationRequest inValue = new GarriTor.Onvif.AdvancedSecurity.AddDot1XConfigurationRequest();
            inValue.Dot1XConfiguration = Dot1XConfiguration;
            GarriTor.Onvif.AdvancedSecurity.AddDot1XConfigurationResponse retVal = ((GarriTor.Onvif.AdvancedSecurity.Dot1X)(this)).AddDot1XConfiguration(inValue);
            return retVal.Dot1XID;
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GarriTor.Onvif.AdvancedSecurity.AddDot1XConfigurationResponse> GarriTor.Onvif.AdvancedSecurity.Dot1X.AddDot1XConfigurationAsync(GarriTor.Onvif.AdvancedSecurity.AddDot1XConfigurationRequest request) {
            return base.Channel.AddDot1XConfigurationAsync(request);
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GarriTor.Onvif.AdvancedSecurity.AddDot1XConfigurationResponse> AddDot1XConfigurationAsync(GarriTor.Onvif.AdvancedSecurity.Dot1XConfiguration Dot1XConfiguration) {
            GarriTor.Onvif.AdvancedSecurity.AddDot1XConfigurationRequest inValue = new GarriTor.Onvif.AdvancedSecurity.AddDot1XConfigurationRequest();
            inValue.Dot1XConfiguration = Dot1XConfiguration;
            return ((GarriTor.Onvif.AdvancedSecurity.Dot1X)(this)).AddDot1XConfigurationAsync(inValue);
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GarriTor.Onvif.AdvancedSecurity.GetAllDot1XConfigurationsResponse GarriTor.Onvif.AdvancedSecurity.Dot1X.GetAllDot1XConfigurations(GarriTor.Onvif.AdvancedSecurity.GetAllDot1XConfigurationsRequest request) {
            return base.Channel.GetAllDot1XConfigurations(request);
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GarriTor.Onvif.AdvancedSecurity.Dot1XConfiguration[] GetAllDot1XConfigurations() {
            GarriTor.Onvif.AdvancedSecurity.GetAllDot1XConfigurationsRequest inValue = new GarriTor.Onvif.AdvancedSecurity.GetAllDot1XConfigurationsRequest();
            GarriTor.Onvif.AdvancedSecurity.GetAllDot1XConfigurationsResponse retVal = ((GarriTor.Onvif.AdvancedSecurity.Dot1X)(this)).GetAllDot1XConfigurations(inValue);
            return retVal.Configuration;
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GarriTor.Onvif.AdvancedSecurity.GetAllDot1XConfigurationsResponse> GarriTor.Onvif.AdvancedSecurity.Dot1X.GetAllDot1XConfigurationsAsync(GarriTor.Onvif.AdvancedSecurity.GetAllDot1XConfigurationsRequest request) {
            return base.Channel.GetAllDot1XConfigurationsAsync(request);
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GarriTor.Onvif.AdvancedSecurity.GetAllDot1XConfigurationsResponse> GetAllDot1XConfigurationsAsync() {
            GarriTor.Onvif.AdvancedSecurity.GetAllDot1XConfigurationsRequest inValue = new GarriTor.Onvif.AdvancedSecurity.GetAllDot1XConfigurationsRequest();
            return ((GarriTor.Onvif.AdvancedSecurity.Dot1X)(this)).GetAllDot1XConfigurationsAsync(inValue);
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GarriTor.Onvif.AdvancedSecurity.GetDot1XConfigurationResponse GarriTor.Onvif.AdvancedSecurity.Dot1X.GetDot1XConfiguration(GarriTor.Onvif.AdvancedSecurity.GetDot1XConfigurationRequest request) {
            return base.Channel.GetDot1XConfiguration(request);
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GarriTor.Onvif.AdvancedSecurity.Dot1XConfiguration GetDot1XConfiguration(string Dot1XID) {
            GarriTor.Onvif.AdvancedSecurity.GetDot1XConfigurationRequest inValue = new GarriTor.Onvif.AdvancedSecurity.GetDot1XConfigurationRequest();
            inValue.Dot1XID = Dot1XID;
            GarriTor.Onvif.AdvancedSecurity.GetDot1XConfigurationResponse retVal = ((GarriTor.Onvif.AdvancedSecurity.Dot1X)(this)).GetDot1XConfiguration(inValue);
            return retVal.Dot1XConfiguration;
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GarriTor.Onvif.AdvancedSecurity.GetDot1XConfigurationResponse> GarriTor.Onvif.AdvancedSecurity.Dot1X.GetDot1XConfigurationAsync(GarriTor.Onvif.AdvancedSecurity.GetDot1XConfigurationRequest request) {
            return base.Channel.GetDot1XConfigurationAsync(request);
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GarriTor.Onvif.AdvancedSecurity.GetDot1XConfigurationResponse> GetDot1XConfigurationAsync(string Dot1XID) {
            GarriTor.Onvif.AdvancedSecurity.GetDot1XConfigurationRequest inValue = new GarriTor.Onvif.AdvancedSecurity.GetDot1XConfigurationRequest();
            inValue.Dot1XID = Dot1XID;
            return ((GarriTor.Onvif.AdvancedSecurity.Dot1X)(this)).GetDot1XConfigurationAsync(inValue);
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GarriTor.Onvif.AdvancedSecurity.DeleteDot1XConfigurationResponse GarriTor.Onvif.AdvancedSecurity.Dot1X.DeleteDot1XConfiguration(GarriTor.Onvif.AdvancedSecurity.DeleteDot1XConfigurationRequest request) {
            return base.Channel.DeleteDot1XConfiguration(request);
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DeleteDot1XConfiguration(string Dot1XID) {
            GarriTor.Onvif.AdvancedSecurity.DeleteDot1XConfigurationRequest inValue = new GarriTor.Onvif.AdvancedSecurity.DeleteDot1XConfigurationRequest();
            inValue.Dot1XID = Dot1XID;
            ((GarriTor.Onvif.AdvancedSecurity.Dot1X)(this)).DeleteDot1XConfiguration(inValue);
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GarriTor.Onvif.AdvancedSecurity.DeleteDot1XConfigurationResponse> GarriTor.Onvif.AdvancedSecurity.Dot1X.DeleteDot1XConfigurationAsync(GarriTor.Onvif.AdvancedSecurity.DeleteDot1XConfigurationRequest request) {
            return base.Channel.DeleteDot1XConfigurationAsync(request);
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GarriTor.Onvif.AdvancedSecurity.DeleteDot1XConfigurationResponse> DeleteDot1XConfigurationAsync(string Dot1XID) {
            GarriTor.Onvif.AdvancedSecurity.DeleteDot1XConfigurationRequest inValue = new GarriTor.Onvif.AdvancedSecurity.DeleteDot1XConfigurationRequest();
            inValue.Dot1XID = Dot1XID;
            return ((GarriTor.Onvif.AdvancedSecurity.Dot1X)(this)).DeleteDot1XConfigurationAsync(inValue);
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GarriTor.Onvif.AdvancedSecurity.SetNetworkInterfaceDot1XConfigurationResponse GarriTor.Onvif.AdvancedSecurity.Dot1X.SetNetworkInterfaceDot1XConfiguration(GarriTor.Onvif.AdvancedSecurity.SetNetworkInterfaceDot1XConfigurationRequest request) {
            return base.Channel.SetNetworkInterfaceDot1XConfiguration(request);
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool SetNetworkInterfaceDot1XConfiguration(string token, string Dot1XID) {
            GarriTor.Onvif.AdvancedSecurity.SetNetworkInterfaceDot1XConfigurationRequest inValue = new GarriTor.Onvif.AdvancedSecurity.SetNetworkInterfaceDot1XConfigurationRequest();
            inValue.token = token;
            inValue.Dot1XID = Dot1XID;
            GarriTor.Onvif.AdvancedSecurity.SetNetworkInterfaceDot1XConfigurationResponse retVal = ((GarriTor.Onvif.AdvancedSecurity.Dot1X)(this)).SetNetworkInterfaceDot1XConfiguration(inValue);
            return retVal.RebootNeeded;
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GarriTor.Onvif.AdvancedSecurity.SetNetworkInterfaceDot1XConfigurationResponse> GarriTor.Onvif.AdvancedSecurity.Dot1X.SetNetworkInterfaceDot1XConfigurationAsync(GarriTor.Onvif.AdvancedSecurity.SetNetworkInterfaceDot1XConfigurationRequest request) {
            return base.Channel.SetNetworkInterfaceDot1XConfigurationAsync(request);
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GarriTor.Onvif.AdvancedSecurity.SetNetworkInterfaceDot1XConfigurationResponse> SetNetworkInterfaceDot1XConfigurationAsync(string token, string Dot1XID) {
            GarriTor.Onvif.AdvancedSecurity.SetNetworkInterfaceDot1XConfigurationRequest inValue = new GarriTor.Onvif.AdvancedSecurity.SetNetworkInterfaceDot1XConfigurationRequest();
            inValue.token = token;
            inValue.Dot1XID = Dot1XID;
            return ((GarriTor.Onvif.AdvancedSecurity.Dot1X)(this)).SetNetworkInterfaceDot1XConfigurationAsync(inValue);
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GarriTor.Onvif.AdvancedSecurity.GetNetworkInterfaceDot1XConfigurationResponse GarriTor.Onvif.AdvancedSecurity.Dot1X.GetNetworkInterfaceDot1XConfiguration(GarriTor.Onvif.AdvancedSecurity.GetNetworkInterfaceDot1XConfigurationRequest request) {
            return base.Channel.GetNetworkInterfaceDot1XConfiguration(request);
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetNetworkInterfaceDot1XConfiguration(string token) {
            GarriTor.Onvif.AdvancedSecurity.GetNetworkInterfaceDot1XConfigurationRequest inValue = new GarriTor.Onvif.AdvancedSecurity.GetNetworkInterfaceDot1XConfigurationRequest();
            inValue.token = token;
            GarriTor.Onvif.AdvancedSecurity.GetNetworkInterfaceDot1XConfigurationResponse retVal = ((GarriTor.Onvif.AdvancedSecurity.Dot1X)(this)).GetNetworkInterfaceDot1XConfiguration(inValue);
            return retVal.Dot1XID;
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GarriTor.Onvif.AdvancedSecurity.GetNetworkInterfaceDot1XConfigurationResponse> GarriTor.Onvif.AdvancedSecurity.Dot1X.GetNetworkInterfaceDot1XConfigurationAsync(GarriTor.Onvif.AdvancedSecurity.GetNetworkInterfaceDot1XConfigurationRequest request) {
            return base.Channel.GetNetworkInterfaceDot1XConfigurationAsync(request);
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GarriTor.Onvif.AdvancedSecurity.GetNetworkInterfaceDot1XConfigurationResponse> GetNetworkInterfaceDot1XConfigurationAsync(string token) {
            GarriTor.Onvif.AdvancedSecurity.GetNetworkInterfaceDot1XConfigurationRequest inValue = new GarriTor.Onvif.AdvancedSecurity.GetNetworkInterfaceDot1XConfigurationRequest();
            inValue.token = token;
            return ((GarriTor.Onvif.AdvancedSecurity.Dot1X)(this)).GetNetworkInterfaceDot1XConfigurationAsync(inValue);
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool DeleteNetworkInterfaceDot1XConfiguration(string token) {
            return base.Channel.DeleteNetworkInterfaceDot1XConfiguration(token);
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<bool> DeleteNetworkInterfaceDot1XConfigurationAsync(string token) {
            return base.Channel.DeleteNetworkInterfaceDot1XConfigurationAsync(token);
        }
    }
}
