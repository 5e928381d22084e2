#pragma warning disable 1591

namespace GarriTor.Onvif.AdvancedSecurity {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class TLSServerCapabilities : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Xml.XmlElement[] anyField;
        
        private string[] tLSServerSupportedField;
        
        private string maximumNumberOfTLSCertificationPathsField;
        
        private bool tLSClientAuthSupportedField;
        
        private bool tLSClientAuthSupportedFieldSpecified;
        
        private string maximumNumberOfTLSCertificationPathValidationPoliciesField;
        
        private System.Xml.XmlAttribute[] anyAttrField;

        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;

        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
                this.RaisePropertyChanged("Any");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string[] TLSServerSupported {
            get {
                return this.tLSServerSupportedField;
            }
            set {
                this.tLSServerSupportedField = value;
                this.RaisePropertyChanged("TLSServerSupported");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="positiveInteger")]
        public string MaximumNumberOfTLSCertificationPaths {
            get {
                return this.maximumNumberOfTLSCertificationPathsField;
            }
            set {
                this.maximumNumberOfTLSCertificationPathsField = value;
                this.RaisePropertyChanged("MaximumNumberOfTLSCertificationPaths");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool TLSClientAuthSupported {
            get {
                return this.tLSClientAuthSupportedField;
            }
            set {
                this.tLSClientAuthSupportedField = value;
                this.RaisePropertyChanged("TLSClientAuthSupported");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TLSClientAuthSupportedSpecified {
            get {
                return this.tLSClientAuthSupportedFieldSpecified;
            }
            set {
                this.tLSClientAuthSupportedFieldSpecified = value;
                this.RaisePropertyChanged("TLSClientAuthSupportedSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string MaximumNumberOfTLSCertificationPathValidationPolicies {
            get {
                return this.maximumNumberOfTLSCertificationPathValidationPoliciesField;
            }
            set {
                this.maximumNumberOfTLSCertificationPathValidationPoliciesField = value;
                this.RaisePropertyChanged("MaximumNumberOfTLSCertificationPathValidationPolicies");
            }
        }
        
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
                this.RaisePropertyChanged("AnyAttr");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler propertyChanged1;
                do {
                    propertyChanged1 = handler;
                    System.ComponentModel.PropertyChangedEventHandler propertyChanged2 = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(propertyChanged1, value);
                    handler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.propertyChanged, propertyChanged2, propertyChanged1);
                }
                while ((object)handler != (object)propertyChanged1);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler propertyChanged1;
                do {
                    propertyChanged1 = handler;
                    System.ComponentModel.PropertyChangedEventHandler propertyChanged2 = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(propertyChanged1, value);
                    handler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.propertyChanged, propertyChanged2, propertyChanged1);
                }
                while ((object)handler != (object)propertyChanged1);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class KeystoreCapabilitiesAnyElement : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Xml.XmlElement[] anyField;

        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;

        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
                this.RaisePropertyChanged("Any");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler propertyChanged1;
                do {
                    propertyChanged1 = handler;
                    System.ComponentModel.PropertyChangedEventHandler propertyChanged2 = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(propertyChanged1, value);
                    handler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.propertyChanged, propertyChanged2, propertyChanged1);
                }
                while ((object)handler != (object)propertyChanged1);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler propertyChanged1;
                do {
                    propertyChanged1 = handler;
                    System.ComponentModel.PropertyChangedEventHandler propertyChanged2 = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(propertyChanged1, value);
                    handler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.propertyChanged, propertyChanged2, propertyChanged1);
                }
                while ((object)handler != (object)propertyChanged1);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AdvancedSecurityServiceClient : System.ServiceModel.ClientBase<AdvancedSecurityService>, AdvancedSecurityService {
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AdvancedSecurityServiceClient() {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AdvancedSecurityServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AdvancedSecurityServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AdvancedSecurityServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AdvancedSecurityServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Capabilities GetServiceCapabilities() {
            return base.Channel.GetServiceCapabilities();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<Capabilities> GetServiceCapabilitiesAsync() {
            return base.Channel.GetServiceCapabilitiesAsync();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateRSAKeyPair", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public class CreateRSAKeyPairRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        public string KeyLength;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=1)]
        public string Alias;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CreateRSAKeyPairRequest() {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CreateRSAKeyPairRequest(string KeyLength, string Alias) {
            this.KeyLength = KeyLength;
            this.Alias = Alias;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateRSAKeyPairResponse", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public class CreateRSAKeyPairResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="NCName")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        public string KeyID;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=1)]
        public string EstimatedCreationTime;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CreateRSAKeyPairResponse() {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CreateRSAKeyPairResponse(string KeyID, string EstimatedCreationTime) {
            this.KeyID = KeyID;
            this.EstimatedCreationTime = EstimatedCreationTime;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadKeyPairInPKCS8", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public class UploadKeyPairInPKCS8Request {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        public byte[] KeyPair;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=1)]
        public string Alias;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="NCName")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=2)]
        public string EncryptionPassphraseID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=3)]
        public string EncryptionPassphrase;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public UploadKeyPairInPKCS8Request() {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public UploadKeyPairInPKCS8Request(byte[] KeyPair, string Alias, string EncryptionPassphraseID, string EncryptionPassphrase) {
            this.KeyPair = KeyPair;
            this.Alias = Alias;
            this.EncryptionPassphraseID = EncryptionPassphraseID;
            this.EncryptionPassphrase = EncryptionPassphrase;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadKeyPairInPKCS8Response", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public class UploadKeyPairInPKCS8Response {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="NCName")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        public string KeyID;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public UploadKeyPairInPKCS8Response() {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public UploadKeyPairInPKCS8Response(string KeyID) {
            this.KeyID = KeyID;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadCertificateWithPrivateKeyInPKCS12", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public class UploadCertificateWithPrivateKeyInPKCS12Request {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        public byte[] CertWithPrivateKey;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=1)]
        public string CertificationPathAlias;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=2)]
        public string KeyAlias;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=3)]
        public bool IgnoreAdditionalCertificates;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="NCName")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=4)]
        public string IntegrityPassphraseID;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="NCName")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=5)]
        public string EncryptionPassphraseID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=6)]
        public string Passphrase;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public UploadCertificateWithPrivateKeyInPKCS12Request() {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public UploadCertificateWithPrivateKeyInPKCS12Request(byte[] CertWithPrivateKey, string CertificationPathAlias, string KeyAlias, bool IgnoreAdditionalCertificates, string IntegrityPassphraseID, string EncryptionPassphraseID, string Passphrase) {
            this.CertWithPrivateKey = CertWithPrivateKey;
            this.CertificationPathAlias = CertificationPathAlias;
            this.KeyAlias = KeyAlias;
            this.IgnoreAdditionalCertificates = IgnoreAdditionalCertificates;
            this.IntegrityPassphraseID = IntegrityPassphraseID;
            this.EncryptionPassphraseID = EncryptionPassphraseID;
            this.Passphrase = Passphrase;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadCertificateWithPrivateKeyInPKCS12Response", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public class UploadCertificateWithPrivateKeyInPKCS12Response {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="NCName")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        public string CertificationPathID;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="NCName")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=1)]
        public string KeyID;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public UploadCertificateWithPrivateKeyInPKCS12Response() {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public UploadCertificateWithPrivateKeyInPKCS12Response(string CertificationPathID, string KeyID) {
            this.CertificationPathID = CertificationPathID;
            this.KeyID = KeyID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetKeyStatus", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public class GetKeyStatusRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="NCName")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        public string KeyID;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetKeyStatusRequest() {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetKeyStatusRequest(string KeyID) {
            this.KeyID = KeyID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetKeyStatusResponse", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public class GetKeyStatusResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        public string KeyStatus;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetKeyStatusResponse() {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetKeyStatusResponse(string KeyStatus) {
            this.KeyStatus = KeyStatus;
        }
    }
}

#pragma warning restore 1591
