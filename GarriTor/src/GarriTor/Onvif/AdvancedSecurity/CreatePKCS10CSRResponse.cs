namespace GarriTor.Onvif.AdvancedSecurity
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreatePKCS10CSRResponse", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public class CreatePKCS10CSRResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        public byte[] PKCS10CSR;

        public CreatePKCS10CSRResponse()
        {
        }

        public CreatePKCS10CSRResponse(byte[] PKCS10CSR)
        {
            this.PKCS10CSR = PKCS10CSR;
        }
    }
}
