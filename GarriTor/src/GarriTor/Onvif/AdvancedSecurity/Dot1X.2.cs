using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.Threading.Tasks;

namespace GarriTor.Onvif.AdvancedSecurity
{
    [ServiceContract(Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl", ConfigurationName = "Onvif.AdvancedSecurity.Dot1X")]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public interface Dot1X
    {
        [OperationContract(Action = "http://www.onvif.org/ver10/advancedsecurity/wsdl/AddDot1XConfiguration", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "Dot1XID")]
        AddDot1XConfigurationResponse AddDot1XConfiguration(AddDot1XConfigurationRequest request);

        [OperationContract(Action = "http://www.onvif.org/ver10/advancedsecurity/wsdl/AddDot1XConfiguration", ReplyAction = "*")]
        Task<AddDot1XConfigurationResponse> AddDot1XConfigurationAsync(AddDot1XConfigurationRequest request);

        [OperationContract(Action = "http://www.onvif.org/ver10/advancedsecurity/wsdl/GetAllDot1XConfigurations", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "Configuration")]
        GetAllDot1XConfigurationsResponse GetAllDot1XConfigurations(GetAllDot1XConfigurationsRequest request);

        [OperationContract(Action = "http://www.onvif.org/ver10/advancedsecurity/wsdl/GetAllDot1XConfigurations", ReplyAction = "*")]
        Task<GetAllDot1XConfigurationsResponse> GetAllDot1XConfigurationsAsync(GetAllDot1XConfigurationsRequest request);

        [OperationContract(Action = "http://www.onvif.org/ver10/advancedsecurity/wsdl/GetDot1XConfiguration", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "Dot1XConfiguration")]
        GetDot1XConfigurationResponse GetDot1XConfiguration(GetDot1XConfigurationRequest request);

        [OperationContract(Action = "http://www.onvif.org/ver10/advancedsecurity/wsdl/GetDot1XConfiguration", ReplyAction = "*")]
        Task<GetDot1XConfigurationResponse> GetDot1XConfigurationAsync(GetDot1XConfigurationRequest request);

        [OperationContract(Action = "http://www.onvif.org/ver10/advancedsecurity/wsdl/DeleteDot1XConfiguration", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DeleteDot1XConfigurationResponse DeleteDot1XConfiguration(DeleteDot1XConfigurationRequest request);

        [OperationContract(Action = "http://www.onvif.org/ver10/advancedsecurity/wsdl/DeleteDot1XConfiguration", ReplyAction = "*")]
        Task<DeleteDot1XConfigurationResponse> DeleteDot1XConfigurationAsync(DeleteDot1XConfigurationRequest request);

        [OperationContract(Action = "http://www.onvif.org/ver10/advancedsecurity/wsdl/SetNetworkInterfaceDot1XConfiguration", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "RebootNeeded")]
        SetNetworkInterfaceDot1XConfigurationResponse SetNetworkInterfaceDot1XConfiguration(SetNetworkInterfaceDot1XConfigurationRequest request);

        [OperationContract(Action = "http://www.onvif.org/ver10/advancedsecurity/wsdl/SetNetworkInterfaceDot1XConfiguration", ReplyAction = "*")]
        Task<SetNetworkInterfaceDot1XConfigurationResponse> SetNetworkInterfaceDot1XConfigurationAsync(SetNetworkInterfaceDot1XConfigurationRequest request);

        [OperationContract(Action = "http://www.onvif.org/ver10/advancedsecurity/wsdl/GetNetworkInterfaceDot1XConfiguration", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "Dot1XID")]
        GetNetworkInterfaceDot1XConfigurationResponse GetNetworkInterfaceDot1XConfiguration(GetNetworkInterfaceDot1XConfigurationRequest request);

        [OperationContract(Action = "http://www.onvif.org/ver10/advancedsecurity/wsdl/GetNetworkInterfaceDot1XConfiguration", ReplyAction = "*")]
        Task<GetNetworkInterfaceDot1XConfigurationResponse> GetNetworkInterfaceDot1XConfigurationAsync(GetNetworkInterfaceDot1XConfigurationRequest request);

        [OperationContract(Action = "http://www.onvif.org/ver10/advancedsecurity/wsdl/DeleteNetworkInterfaceDot1XConfiguration", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "RebootNeeded")]
        bool DeleteNetworkInterfaceDot1XConfiguration(string token);

        [OperationContract(Action = "http://www.onvif.org/ver10/advancedsecurity/wsdl/DeleteNetworkInterfaceDot1XConfiguration", ReplyAction = "*")]
        [return: MessageParameter(Name = "RebootNeeded")]
        Task<bool> DeleteNetworkInterfaceDot1XConfigurationAsync(string token);
    }
}
