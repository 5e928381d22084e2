namespace GarriTor.Onvif.AdvancedSecurity
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateCertificationPath", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public class CreateCertificationPathRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        public CertificateIDs CertificateIDs;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=1)]
        public string Alias;

        public CreateCertificationPathRequest()
        {
        }

        public CreateCertificationPathRequest(CertificateIDs CertificateIDs, string Alias)
        {
            this.CertificateIDs = CertificateIDs;
            this.Alias = Alias;
        }
    }
}
