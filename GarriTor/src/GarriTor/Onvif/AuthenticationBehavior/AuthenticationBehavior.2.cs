namespace GarriTor.Onvif.AuthenticationBehavior {
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAuthenticationProfiles", WrapperNamespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class GetAuthenticationProfilesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Token")]
        public string[] Token;
        
        public GetAuthenticationProfilesRequest() {
        }
        
        public GetAuthenticationProfilesRequest(string[] Token) {
            this.Token = Token;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAuthenticationProfilesResponse", WrapperNamespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class GetAuthenticationProfilesResponse {
        
        [System.Xml.Serialization.XmlElementAttribute("AuthenticationProfile")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", Order=0)]
        public GarriTor.Onvif.AuthenticationBehavior.AuthenticationProfile[] AuthenticationProfile;
        
        public GetAuthenticationProfilesResponse() {
        }
        
        public GetAuthenticationProfilesResponse(GarriTor.Onvif.AuthenticationBehavior.AuthenticationProfile[] AuthenticationProfile) {
            this.AuthenticationProfile = AuthenticationProfile;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAuthenticationProfileList", WrapperNamespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class GetAuthenticationProfileListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", Order=0)]
        public int Limit;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", Order=1)]
        public string StartReference;
        
        public GetAuthenticationProfileListRequest() {
        }
        
        public GetAuthenticationProfileListRequest(int Limit, string StartReference) {
            this.Limit = Limit;
            this.StartReference = StartReference;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAuthenticationProfileListResponse", WrapperNamespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class GetAuthenticationProfileListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", Order=0)]
        public string NextStartReference;
        
        [System.Xml.Serialization.XmlElementAttribute("AuthenticationProfile")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", Order=1)]
        public GarriTor.Onvif.AuthenticationBehavior.AuthenticationProfile[] AuthenticationProfile;
        
        public GetAuthenticationProfileListResponse() {
        }
        
        public GetAuthenticationProfileListResponse(string NextStartReference, GarriTor.Onvif.AuthenticationBehavior.AuthenticationProfile[] AuthenticationProfile) {
            this.NextStartReference = NextStartReference;
            this.AuthenticationProfile = AuthenticationProfile;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSecurityLevelInfo", WrapperNamespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class GetSecurityLevelInfoRequest {
        
        [System.Xml.Serialization.XmlElementAttribute("Token")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", Order=0)]
        public string[] Token;
        
        public GetSecurityLevelInfoRequest() {
        }
        
        public GetSecurityLevelInfoRequest(string[] Token) {
            this.Token = Token;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSecurityLevelInfoResponse", WrapperNamespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class GetSecurityLevelInfoResponse {
        
        [System.Xml.Serialization.XmlElementAttribute("SecurityLevelInfo")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", Order=0)]
        public GarriTor.Onvif.AuthenticationBehavior.SecurityLevelInfo[] SecurityLevelInfo;
        
        public GetSecurityLevelInfoResponse() {
        }
        
        public GetSecurityLevelInfoResponse(GarriTor.Onvif.AuthenticationBehavior.SecurityLevelInfo[] SecurityLevelInfo) {
            this.SecurityLevelInfo = SecurityLevelInfo;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSecurityLevelInfoList", WrapperNamespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class GetSecurityLevelInfoListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", Order=0)]
        public int Limit;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", Order=1)]
        public string StartReference;
        
        public GetSecurityLevelInfoListRequest() {
        }
        
        public GetSecurityLevelInfoListRequest(int Limit, string StartReference) {
            this.Limit = Limit;
            this.StartReference = StartReference;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSecurityLevelInfoListResponse", WrapperNamespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class GetSecurityLevelInfoListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", Order=0)]
        public string NextStartReference;
        
        [System.Xml.Serialization.XmlElementAttribute("SecurityLevelInfo")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", Order=1)]
        public GarriTor.Onvif.AuthenticationBehavior.SecurityLevelInfo[] SecurityLevelInfo;
        
        public GetSecurityLevelInfoListResponse() {
        }
        
        public GetSecurityLevelInfoListResponse(string NextStartReference, GarriTor.Onvif.AuthenticationBehavior.SecurityLevelInfo[] SecurityLevelInfo) {
            this.NextStartReference = NextStartReference;
            this.SecurityLevelInfo = SecurityLevelInfo;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSecurityLevels", WrapperNamespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class GetSecurityLevelsRequest {
        
        [System.Xml.Serialization.XmlElementAttribute("Token")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", Order=0)]
        public string[] Token;
        
        public GetSecurityLevelsRequest() {
        }
        
        public GetSecurityLevelsRequest(string[] Token) {
            this.Token = Token;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSecurityLevelsResponse", WrapperNamespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class GetSecurityLevelsResponse {
        
        [System.Xml.Serialization.XmlElementAttribute("SecurityLevel")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", Order=0)]
        public GarriTor.Onvif.AuthenticationBehavior.SecurityLevel[] SecurityLevel;
        
        public GetSecurityLevelsResponse() {
        }
        
        public GetSecurityLevelsResponse(GarriTor.Onvif.AuthenticationBehavior.SecurityLevel[] SecurityLevel) {
            this.SecurityLevel = SecurityLevel;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSecurityLevelList", WrapperNamespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class GetSecurityLevelListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", Order=0)]
        public int Limit;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", Order=1)]
        public string StartReference;
        
        public GetSecurityLevelListRequest() {
        }
        
        public GetSecurityLevelListRequest(int Limit, string StartReference) {
            this.Limit = Limit;
            this.StartReference = StartReference;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSecurityLevelListResponse", WrapperNamespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class GetSecurityLevelListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", Order=0)]
        public string NextStartReference;
        
        [System.Xml.Serialization.XmlElementAttribute("SecurityLevel")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", Order=1)]
        public GarriTor.Onvif.AuthenticationBehavior.SecurityLevel[] SecurityLevel;
        
        public GetSecurityLevelListResponse() {
        }
        
        public GetSecurityLevelListResponse(string NextStartReference, GarriTor.Onvif.AuthenticationBehavior.SecurityLevel[] SecurityLevel) {
            this.NextStartReference = NextStartReference;
            this.SecurityLevel = SecurityLevel;
        }
    }
}
