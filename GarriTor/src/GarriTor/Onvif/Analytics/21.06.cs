namespace GarriTor.Onvif.Analytics {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ModifyRulesResponse", WrapperNamespace="http://www.onvif.org/ver20/analytics/wsdl", IsWrapped=true)]
    public class ModifyRulesResponse {
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ModifyRulesResponse() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RuleEnginePortClient : System.ServiceModel.ClientBase<RuleEnginePort>, RuleEnginePort {
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RuleEnginePortClient() {
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RuleEnginePortClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RuleEnginePortClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RuleEnginePortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RuleEnginePortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SupportedRules GetSupportedRules(string ConfigurationToken) {
            return base.Channel.GetSupportedRules(ConfigurationToken);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<SupportedRules> GetSupportedRulesAsync(string ConfigurationToken) {
            return base.Channel.GetSupportedRulesAsync(ConfigurationToken);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateRulesResponse RuleEnginePort.CreateRules(CreateRulesRequest request) {
            return base.Channel.CreateRules(request);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CreateRules(string ConfigurationToken, Config[] Rule) {
            CreateRulesRequest inValue = new CreateRulesRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.Rule = Rule;
            CreateRulesResponse retVal = ((RuleEnginePort)(this)).CreateRules(inValue);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CreateRulesResponse> RuleEnginePort.CreateRulesAsync(CreateRulesRequest request) {
            return base.Channel.CreateRulesAsync(request);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<CreateRulesResponse> CreateRulesAsync(string ConfigurationToken, Config[] Rule) {
            CreateRulesRequest inValue = new CreateRulesRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.Rule = Rule;
            return ((RuleEnginePort)(this)).CreateRulesAsync(inValue);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteRulesResponse RuleEnginePort.DeleteRules(DeleteRulesRequest request) {
            return base.Channel.DeleteRules(request);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DeleteRules(string ConfigurationToken, string[] RuleName) {
            DeleteRulesRequest inValue = new DeleteRulesRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.RuleName = RuleName;
            DeleteRulesResponse retVal = ((RuleEnginePort)(this)).DeleteRules(inValue);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DeleteRulesResponse> RuleEnginePort.DeleteRulesAsync(DeleteRulesRequest request) {
            return base.Channel.DeleteRulesAsync(request);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<DeleteRulesResponse> DeleteRulesAsync(string ConfigurationToken, string[] RuleName) {
            DeleteRulesRequest inValue = new DeleteRulesRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.RuleName = RuleName;
            return ((RuleEnginePort)(this)).DeleteRulesAsync(inValue);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetRulesResponse RuleEnginePort.GetRules(GetRulesRequest request) {
            return base.Channel.GetRules(request);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Config[] GetRules(string ConfigurationToken) {
            GetRulesRequest inValue = new GetRulesRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            GetRulesResponse retVal = ((RuleEnginePort)(this)).GetRules(inValue);
            return retVal.Rule;
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetRulesResponse> RuleEnginePort.GetRulesAsync(GetRulesRequest request) {
            return base.Channel.GetRulesAsync(request);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetRulesResponse> GetRulesAsync(string ConfigurationToken) {
            GetRulesRequest inValue = new GetRulesRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            return ((RuleEnginePort)(this)).GetRulesAsync(inValue);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetRuleOptionsResponse RuleEnginePort.GetRuleOptions(GetRuleOptionsRequest request) {
            return base.Channel.GetRuleOptions(request);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ConfigOptions[] GetRuleOptions(System.Xml.XmlQualifiedName RuleType, string ConfigurationToken) {
            GetRuleOptionsRequest inValue = new GetRuleOptionsRequest();
            inValue.RuleType = RuleType;
            inValue.ConfigurationToken = ConfigurationToken;
            GetRuleOptionsResponse retVal = ((RuleEnginePort)(this)).GetRuleOptions(inValue);
            return retVal.RuleOptions;
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetRuleOptionsResponse> RuleEnginePort.GetRuleOptionsAsync(GetRuleOptionsRequest request) {
            return base.Channel.GetRuleOptionsAsync(request);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetRuleOptionsResponse> GetRuleOptionsAsync(System.Xml.XmlQualifiedName RuleType, string ConfigurationToken) {
            GetRuleOptionsRequest inValue = new GetRuleOptionsRequest();
            inValue.RuleType = RuleType;
            inValue.ConfigurationToken = ConfigurationToken;
            return ((RuleEnginePort)(this)).GetRuleOptionsAsync(inValue);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ModifyRulesResponse RuleEnginePort.ModifyRules(ModifyRulesRequest request) {
            return base.Channel.ModifyRules(request);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ModifyRules(string ConfigurationToken, Config[] Rule) {
            ModifyRulesRequest inValue = new ModifyRulesRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.Rule = Rule;
            ModifyRulesResponse retVal = ((RuleEnginePort)(this)).ModifyRules(inValue);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ModifyRulesResponse> RuleEnginePort.ModifyRulesAsync(ModifyRulesRequest request) {
            return base.Channel.ModifyRulesAsync(request);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<ModifyRulesResponse> ModifyRulesAsync(string ConfigurationToken, Config[] Rule) {
            ModifyRulesRequest inValue = new ModifyRulesRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.Rule = Rule;
            return ((RuleEnginePort)(this)).ModifyRulesAsync(inValue);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateAnalyticsModules", WrapperNamespace="http://www.onvif.org/ver20/analytics/wsdl", IsWrapped=true)]
    public class CreateAnalyticsModulesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/analytics/wsdl", Order=0)]
        public string ConfigurationToken;

        [System.Xml.Serialization.XmlElementAttribute("AnalyticsModule")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/analytics/wsdl", Order=1)]
        public Config[] AnalyticsModule;
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CreateAnalyticsModulesRequest() {
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CreateAnalyticsModulesRequest(string ConfigurationToken, Config[] AnalyticsModule) {
                this.ConfigurationToken = ConfigurationToken;
                this.AnalyticsModule = AnalyticsModule;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateAnalyticsModulesResponse", WrapperNamespace="http://www.onvif.org/ver20/analytics/wsdl", IsWrapped=true)]
    public class CreateAnalyticsModulesResponse {
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CreateAnalyticsModulesResponse() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteAnalyticsModules", WrapperNamespace="http://www.onvif.org/ver20/analytics/wsdl", IsWrapped=true)]
    public class DeleteAnalyticsModulesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/analytics/wsdl", Order=0)]
        public string ConfigurationToken;
        
        [System.Xml.Serialization.XmlElementAttribute("AnalyticsModuleName")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/analytics/wsdl", Order=1)]
        public string[] AnalyticsModuleName;
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DeleteAnalyticsModulesRequest() {
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DeleteAnalyticsModulesRequest(string ConfigurationToken, string[] AnalyticsModuleName) {
                this.ConfigurationToken = ConfigurationToken;
                this.AnalyticsModuleName = AnalyticsModuleName;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteAnalyticsModulesResponse", WrapperNamespace="http://www.onvif.org/ver20/analytics/wsdl", IsWrapped=true)]
    public class DeleteAnalyticsModulesResponse {
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DeleteAnalyticsModulesResponse() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAnalyticsModules", WrapperNamespace="http://www.onvif.org/ver20/analytics/wsdl", IsWrapped=true)]
    public class GetAnalyticsModulesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/analytics/wsdl", Order=0)]
        public string ConfigurationToken;
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetAnalyticsModulesRequest() {
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetAnalyticsModulesRequest(string ConfigurationToken) {
                this.ConfigurationToken = ConfigurationToken;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAnalyticsModulesResponse", WrapperNamespace="http://www.onvif.org/ver20/analytics/wsdl", IsWrapped=true)]
    public class GetAnalyticsModulesResponse {
        
        [System.Xml.Serialization.XmlElementAttribute("AnalyticsModule")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/analytics/wsdl", Order=0)]
        public Config[] AnalyticsModule;
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetAnalyticsModulesResponse() {
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetAnalyticsModulesResponse(Config[] AnalyticsModule) {
                this.AnalyticsModule = AnalyticsModule;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ModifyAnalyticsModules", WrapperNamespace="http://www.onvif.org/ver20/analytics/wsdl", IsWrapped=true)]
    public class ModifyAnalyticsModulesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/analytics/wsdl", Order=0)]
        public string ConfigurationToken;
        
        [System.Xml.Serialization.XmlElementAttribute("AnalyticsModule")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/analytics/wsdl", Order=1)]
        public Config[] AnalyticsModule;
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ModifyAnalyticsModulesRequest() {
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ModifyAnalyticsModulesRequest(string ConfigurationToken, Config[] AnalyticsModule) {
                this.ConfigurationToken = ConfigurationToken;
                this.AnalyticsModule = AnalyticsModule;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ModifyAnalyticsModulesResponse", WrapperNamespace="http://www.onvif.org/ver20/analytics/wsdl", IsWrapped=true)]
    public class ModifyAnalyticsModulesResponse {
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ModifyAnalyticsModulesResponse() {
        }
    }
}
