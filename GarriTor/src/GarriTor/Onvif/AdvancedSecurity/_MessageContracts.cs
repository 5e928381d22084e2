namespace GarriTor.Onvif.AdvancedSecurity {
    [System.ServiceModel.MessageContractAttribute(WrapperName = "CreateCertPathValidationPolicy", WrapperNamespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class CreateCertPathValidationPolicyRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        public string Alias;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=1)]
        public GarriTor.Onvif.AdvancedSecurity.CertPathValidationParameters Parameters;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("TrustAnchor")]
        public GarriTor.Onvif.AdvancedSecurity.TrustAnchor[] TrustAnchor;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=3)]
        public GarriTor.Onvif.AdvancedSecurity.CreateCertPathValidationPolicyAnyParameters anyParameters;
        
        public CreateCertPathValidationPolicyRequest() {
        }
        
        public CreateCertPathValidationPolicyRequest(string Alias, GarriTor.Onvif.AdvancedSecurity.CertPathValidationParameters Parameters, GarriTor.Onvif.AdvancedSecurity.TrustAnchor[] TrustAnchor, GarriTor.Onvif.AdvancedSecurity.CreateCertPathValidationPolicyAnyParameters anyParameters) {
            this.Alias = Alias;
            this.Parameters = Parameters;
            this.TrustAnchor = TrustAnchor;
            this.anyParameters = anyParameters;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName = "CreateCertPathValidationPolicyResponse", WrapperNamespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class CreateCertPathValidationPolicyResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="NCName")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        public string CertPathValidationPolicyID;
        
        public CreateCertPathValidationPolicyResponse() {
        }
        
        public CreateCertPathValidationPolicyResponse(string CertPathValidationPolicyID) {
            this.CertPathValidationPolicyID = CertPathValidationPolicyID;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetCertPathValidationPolicy", WrapperNamespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class GetCertPathValidationPolicyRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="NCName")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        public string CertPathValidationPolicyID;
        
        public GetCertPathValidationPolicyRequest() {
        }
        
        public GetCertPathValidationPolicyRequest(string CertPathValidationPolicyID) {
            this.CertPathValidationPolicyID = CertPathValidationPolicyID;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetCertPathValidationPolicyResponse", WrapperNamespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class GetCertPathValidationPolicyResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        public GarriTor.Onvif.AdvancedSecurity.CertPathValidationPolicy CertPathValidationPolicy;
        
        public GetCertPathValidationPolicyResponse() {
        }
        
        public GetCertPathValidationPolicyResponse(GarriTor.Onvif.AdvancedSecurity.CertPathValidationPolicy CertPathValidationPolicy) {
            this.CertPathValidationPolicy = CertPathValidationPolicy;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetAllCertPathValidationPolicies", WrapperNamespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class GetAllCertPathValidationPoliciesRequest {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetAllCertPathValidationPoliciesResponse", WrapperNamespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class GetAllCertPathValidationPoliciesResponse {
        
        [System.Xml.Serialization.XmlElementAttribute("CertPathValidationPolicy")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        public GarriTor.Onvif.AdvancedSecurity.CertPathValidationPolicy[] CertPathValidationPolicy;
        
        public GetAllCertPathValidationPoliciesResponse() {
        }
        
        public GetAllCertPathValidationPoliciesResponse(GarriTor.Onvif.AdvancedSecurity.CertPathValidationPolicy[] CertPathValidationPolicy) {
            this.CertPathValidationPolicy = CertPathValidationPolicy;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "DeleteCertPathValidationPolicy", WrapperNamespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class DeleteCertPathValidationPolicyRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="NCName")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        public string CertPathValidationPolicyID;
        
        public DeleteCertPathValidationPolicyRequest() {
        }
        
        public DeleteCertPathValidationPolicyRequest(string CertPathValidationPolicyID) {
            this.CertPathValidationPolicyID = CertPathValidationPolicyID;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName = "DeleteCertPathValidationPolicyResponse", WrapperNamespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class DeleteCertPathValidationPolicyResponse {
    }
}
