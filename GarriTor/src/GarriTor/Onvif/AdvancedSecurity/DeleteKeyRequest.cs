namespace GarriTor.Onvif.AdvancedSecurity
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteKey", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public class DeleteKeyRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="NCName")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        public string KeyID;

        public DeleteKeyRequest()
        {
        }

        public DeleteKeyRequest(string KeyID)
        {
            this.KeyID = KeyID;
        }
    }
}
