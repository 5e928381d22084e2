namespace GarriTor.Onvif.AdvancedSecurity
{
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadCertificate", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public class UploadCertificateRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        public byte[] Certificate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=1)]
        public string Alias;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=2)]
        public string KeyAlias;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=3)]
        public bool PrivateKeyRequired;

        public UploadCertificateRequest()
        {
        }

        public UploadCertificateRequest(
                    byte[] Certificate, 
                    string Alias, 
                    string KeyAlias, 
                    bool PrivateKeyRequired)
        {
            this.Certificate = Certificate;
            this.Alias = Alias;
            this.KeyAlias = KeyAlias;
            this.PrivateKeyRequired = PrivateKeyRequired;
        }
    }
}
