namespace GarriTor.Onvif.AdvancedSecurity {
    using System;
    using System.Xml.Serialization;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Diagnostics;
    using System.Xml;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="GetCertificationPathResponse", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public class GetCertificationPathResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        public GarriTor.Onvif.AdvancedSecurity.CertificationPath CertificationPath;

        public GetCertificationPathResponse() {
        }
        
        public GetCertificationPathResponse(GarriTor.Onvif.AdvancedSecurity.CertificationPath CertificationPath) {
            this.CertificationPath = CertificationPath;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="GetAllCertificationPaths", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public class GetAllCertificationPathsRequest {

        public GetAllCertificationPathsRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="GetAllCertificationPathsResponse", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public class GetAllCertificationPathsResponse {
        
        [XmlElementAttribute("CertificationPathID", DataType="NCName")]
        [MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        public string[] CertificationPathID;

        public GetAllCertificationPathsResponse() {
        }
        
        public GetAllCertificationPathsResponse(string[] CertificationPathID) {
            this.CertificationPathID = CertificationPathID;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="DeleteCertificationPath", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public class DeleteCertificationPathRequest {
        
        [XmlElementAttribute(DataType="NCName")]
        [MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        public string CertificationPathID;

        public DeleteCertificationPathRequest() {
        }
        
        public DeleteCertificationPathRequest(string CertificationPathID) {
            this.CertificationPathID = CertificationPathID;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="DeleteCertificationPathResponse", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public class DeleteCertificationPathResponse {

        public DeleteCertificationPathResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="UploadPassphrase", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public class UploadPassphraseRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        public string Passphrase;
        
        [MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=1)]
        public string PassphraseAlias;

        public UploadPassphraseRequest() {
        }
        
        public UploadPassphraseRequest(string Passphrase, string PassphraseAlias) {
            this.Passphrase = Passphrase;
            this.PassphraseAlias = PassphraseAlias;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="UploadPassphraseResponse", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public class UploadPassphraseResponse {
        
        [XmlElementAttribute(DataType="NCName")]
        [MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        public string PassphraseID;

        public UploadPassphraseResponse() {
        }
        
        public UploadPassphraseResponse(string PassphraseID) {
            this.PassphraseID = PassphraseID;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="GetAllPassphrases", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public class GetAllPassphrasesRequest {

        public GetAllPassphrasesRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="GetAllPassphrasesResponse", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public class GetAllPassphrasesResponse {
        
        [XmlElementAttribute("PassphraseAttribute")]
        [MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        public GarriTor.Onvif.AdvancedSecurity.PassphraseAttribute[] PassphraseAttribute;

        public GetAllPassphrasesResponse() {
        }
        
        public GetAllPassphrasesResponse(GarriTor.Onvif.AdvancedSecurity.PassphraseAttribute[] PassphraseAttribute) {
            this.PassphraseAttribute = PassphraseAttribute;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="DeletePassphrase", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public class DeletePassphraseRequest {
        
        [XmlElementAttribute(DataType="NCName")]
        [MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        public string PassphraseID;

        public DeletePassphraseRequest() {
        }
        
        public DeletePassphraseRequest(string PassphraseID) {
            this.PassphraseID = PassphraseID;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="DeletePassphraseResponse", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public class DeletePassphraseResponse {

        public DeletePassphraseResponse() {
        }
    }
    
    [Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class UploadCRLAnyParameters : object, INotifyPropertyChanged {
        
        private System.Xml.XmlElement[] anyField;
        
        [XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
                this.RaisePropertyChanged("Any");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        public UploadCRLAnyParameters() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="UploadCRL", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public class UploadCRLRequest {
        
        [XmlElementAttribute(DataType="base64Binary")]
        [MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        public byte[] Crl;
        
        [MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=1)]
        public string Alias;
        
        [MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=2)]
        public GarriTor.Onvif.AdvancedSecurity.UploadCRLAnyParameters anyParameters;

        public UploadCRLRequest() {
        }
        
        public UploadCRLRequest(byte[] Crl, string Alias, GarriTor.Onvif.AdvancedSecurity.UploadCRLAnyParameters anyParameters) {
            this.Crl = Crl;
            this.Alias = Alias;
            this.anyParameters = anyParameters;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="UploadCRLResponse", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public class UploadCRLResponse {
        
        [XmlElementAttribute(DataType="NCName")]
        [MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        public string CrlID;

        public UploadCRLResponse() {
        }
        
        public UploadCRLResponse(string CrlID) {
            this.CrlID = CrlID;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="GetCRL", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public class GetCRLRequest {
        
        [XmlElementAttribute(DataType="NCName")]
        [MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        public string CrlID;

        public GetCRLRequest() {
        }
        
        public GetCRLRequest(string CrlID) {
            this.CrlID = CrlID;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="GetCRLResponse", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public class GetCRLResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        public GarriTor.Onvif.AdvancedSecurity.CRL Crl;

        public GetCRLResponse() {
        }
        
        public GetCRLResponse(GarriTor.Onvif.AdvancedSecurity.CRL Crl) {
            this.Crl = Crl;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="GetAllCRLs", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public class GetAllCRLsRequest {

        public GetAllCRLsRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="GetAllCRLsResponse", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public class GetAllCRLsResponse {
        
        [XmlElementAttribute("Crl")]
        [MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        public GarriTor.Onvif.AdvancedSecurity.CRL[] Crl;

        public GetAllCRLsResponse() {
        }
        
        public GetAllCRLsResponse(GarriTor.Onvif.AdvancedSecurity.CRL[] Crl) {
            this.Crl = Crl;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="DeleteCRL", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public class DeleteCRLRequest {
        
        [XmlElementAttribute(DataType="NCName")]
        [MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        public string CrlID;

        public DeleteCRLRequest() {
        }
        
        public DeleteCRLRequest(string CrlID) {
            this.CrlID = CrlID;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="DeleteCRLResponse", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public class DeleteCRLResponse {

        public DeleteCRLResponse() {
        }
    }
    
    [Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class CreateCertPathValidationPolicyAnyParameters : object, INotifyPropertyChanged {
        
        private System.Xml.XmlElement[] anyField;
        
        [XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
                this.RaisePropertyChanged("Any");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        public CreateCertPathValidationPolicyAnyParameters() {
        }
    }
}
