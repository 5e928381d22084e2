namespace GarriTor.Onvif.AdvancedSecurity
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateSelfSignedCertificate", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public class CreateSelfSignedCertificateRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        public string X509Version;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=1)]
        public DistinguishedName Subject;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="NCName")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=2)]
        public string KeyID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=3)]
        public string Alias;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=4)]
        public System.DateTime notValidBefore;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=5)]
        public System.DateTime notValidAfter;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=6)]
        public AlgorithmIdentifier SignatureAlgorithm;
        
        [System.Xml.Serialization.XmlElementAttribute("Extension")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=7)]
        public X509v3Extension[] Extension;

        public CreateSelfSignedCertificateRequest()
        {
        }

        public CreateSelfSignedCertificateRequest(
                    string X509Version, 
                    DistinguishedName Subject, 
                    string KeyID, 
                    string Alias, 
                    System.DateTime notValidBefore, 
                    System.DateTime notValidAfter, 
                    AlgorithmIdentifier SignatureAlgorithm, 
                    X509v3Extension[] Extension)
        {
            this.X509Version = X509Version;
            this.Subject = Subject;
            this.KeyID = KeyID;
            this.Alias = Alias;
            this.notValidBefore = notValidBefore;
            this.notValidAfter = notValidAfter;
            this.SignatureAlgorithm = SignatureAlgorithm;
            this.Extension = Extension;
        }
    }
}
