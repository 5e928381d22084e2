namespace GarriTor.Onvif.AdvancedSecurity
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreatePKCS10CSR", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public class CreatePKCS10CSRRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        public DistinguishedName Subject;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="NCName")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=1)]
        public string KeyID;
        
        [System.Xml.Serialization.XmlElementAttribute("CSRAttribute")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=2)]
        public CSRAttribute[] CSRAttribute;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=3)]
        public AlgorithmIdentifier SignatureAlgorithm;

        public CreatePKCS10CSRRequest()
        {
        }

        public CreatePKCS10CSRRequest(
                    DistinguishedName Subject, 
                    string KeyID, 
                    CSRAttribute[] CSRAttribute, 
                    AlgorithmIdentifier SignatureAlgorithm)
        {
            this.Subject = Subject;
            this.KeyID = KeyID;
            this.CSRAttribute = CSRAttribute;
            this.SignatureAlgorithm = SignatureAlgorithm;
        }
    }
}
