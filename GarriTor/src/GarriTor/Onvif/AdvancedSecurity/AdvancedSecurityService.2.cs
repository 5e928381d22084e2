using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.Threading.Tasks;

namespace GarriTor.Onvif.AdvancedSecurity
{
    [ServiceContract(Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl", ConfigurationName = "Onvif.AdvancedSecurity.AdvancedSecurityService")]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public interface AdvancedSecurityService
    {
        [OperationContract(Action = "http://www.onvif.org/ver10/advancedsecurity/wsdl/GetServiceCapabilities", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "Capabilities")]
        Capabilities GetServiceCapabilities();

        [OperationContract(Action = "http://www.onvif.org/ver10/advancedsecurity/wsdl/GetServiceCapabilities", ReplyAction = "*")]
        [return: MessageParameter(Name = "Capabilities")]
        Task<Capabilities> GetServiceCapabilitiesAsync();
    }
}
