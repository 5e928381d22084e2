namespace GarriTor.Onvif.AdvancedSecurity
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAllKeysResponse", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public class GetAllKeysResponse {
        
        [System.Xml.Serialization.XmlElementAttribute("KeyAttribute")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        public KeyAttribute[] KeyAttribute;

        public GetAllKeysResponse()
        {
        }

        public GetAllKeysResponse(KeyAttribute[] KeyAttribute)
        {
            this.KeyAttribute = KeyAttribute;
        }
    }
}
