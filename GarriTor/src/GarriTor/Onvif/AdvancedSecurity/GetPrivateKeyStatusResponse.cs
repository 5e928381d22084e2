namespace GarriTor.Onvif.AdvancedSecurity
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPrivateKeyStatusResponse", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public class GetPrivateKeyStatusResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        public bool hasPrivateKey;

        public GetPrivateKeyStatusResponse()
        {
        }

        public GetPrivateKeyStatusResponse(bool hasPrivateKey)
        {
            this.hasPrivateKey = hasPrivateKey;
        }
    }
}
