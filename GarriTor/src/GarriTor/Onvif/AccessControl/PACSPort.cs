using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.Threading.Tasks;

namespace GarriTor.Onvif.AccessControl
{
    [ServiceContract(Namespace = "http://www.onvif.org/ver10/accesscontrol/wsdl", ConfigurationName = "Onvif.AccessControl.PACSPort")]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public interface PACSPort
    {
        [OperationContract(Action = "http://www.onvif.org/ver10/accesscontrol/wsdl/GetServiceCapabilities", ReplyAction = "*")]
        [ServiceKnownType(typeof(DataEntity))]
        [XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "Capabilities")]
        ServiceCapabilities GetServiceCapabilities();

        [OperationContract(Action = "http://www.onvif.org/ver10/accesscontrol/wsdl/GetServiceCapabilities", ReplyAction = "*")]
        [return: MessageParameter(Name = "Capabilities")]
        Task<ServiceCapabilities> GetServiceCapabilitiesAsync();

        [OperationContract(Action = "http://www.onvif.org/ver10/accesscontrol/wsdl/GetAccessPointInfoList", ReplyAction = "*")]
        [ServiceKnownType(typeof(DataEntity))]
        [XmlSerializerFormat(SupportFaults = true)]
        GetAccessPointInfoListResponse GetAccessPointInfoList(GetAccessPointInfoListRequest request);

        [OperationContract(Action = "http://www.onvif.org/ver10/accesscontrol/wsdl/GetAccessPointInfoList", ReplyAction = "*")]
        Task<GetAccessPointInfoListResponse> GetAccessPointInfoListAsync(GetAccessPointInfoListRequest request);

        [OperationContract(Action = "http://www.onvif.org/ver10/accesscontrol/wsdl/GetAccessPointInfo", ReplyAction = "*")]
        [ServiceKnownType(typeof(DataEntity))]
        [XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "AccessPointInfo")]
        GetAccessPointInfoResponse GetAccessPointInfo(GetAccessPointInfoRequest request);

        [OperationContract(Action = "http://www.onvif.org/ver10/accesscontrol/wsdl/GetAccessPointInfo", ReplyAction = "*")]
        Task<GetAccessPointInfoResponse> GetAccessPointInfoAsync(GetAccessPointInfoRequest request);

        [OperationContract(Action = "http://www.onvif.org/ver10/accesscontrol/wsdl/GetAreaInfoList", ReplyAction = "*")]
        [ServiceKnownType(typeof(DataEntity))]
        [XmlSerializerFormat(SupportFaults = true)]
        GetAreaInfoListResponse GetAreaInfoList(GetAreaInfoListRequest request);

        [OperationContract(Action = "http://www.onvif.org/ver10/accesscontrol/wsdl/GetAreaInfoList", ReplyAction = "*")]
        Task<GetAreaInfoListResponse> GetAreaInfoListAsync(GetAreaInfoListRequest request);

        [OperationContract(Action = "http://www.onvif.org/ver10/accesscontrol/wsdl/GetAreaInfo", ReplyAction = "*")]
        [ServiceKnownType(typeof(DataEntity))]
        [XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "AreaInfo")]
        GetAreaInfoResponse GetAreaInfo(GetAreaInfoRequest request);

        [OperationContract(Action = "http://www.onvif.org/ver10/accesscontrol/wsdl/GetAreaInfo", ReplyAction = "*")]
        Task<GetAreaInfoResponse> GetAreaInfoAsync(GetAreaInfoRequest request);

        [OperationContract(Action = "http://www.onvif.org/ver10/accesscontrol/wsdl/GetAccessPointState", ReplyAction = "*")]
        [ServiceKnownType(typeof(DataEntity))]
        [XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "AccessPointState")]
        AccessPointState GetAccessPointState(string Token);

        [OperationContract(Action = "http://www.onvif.org/ver10/accesscontrol/wsdl/GetAccessPointState", ReplyAction = "*")]
        [return: MessageParameter(Name = "AccessPointState")]
        Task<AccessPointState> GetAccessPointStateAsync(string Token);

        [OperationContract(Action = "http://www.onvif.org/ver10/accesscontrol/wsdl/EnableAccessPoint", ReplyAction = "*")]
        [ServiceKnownType(typeof(DataEntity))]
        [XmlSerializerFormat(SupportFaults = true)]
        void EnableAccessPoint(string Token);

        [OperationContract(Action = "http://www.onvif.org/ver10/accesscontrol/wsdl/EnableAccessPoint", ReplyAction = "*")]
        Task EnableAccessPointAsync(string Token);

        [OperationContract(Action = "http://www.onvif.org/ver10/accesscontrol/wsdl/DisableAccessPoint", ReplyAction = "*")]
        [ServiceKnownType(typeof(DataEntity))]
        [XmlSerializerFormat(SupportFaults = true)]
        void DisableAccessPoint(string Token);

        [OperationContract(Action = "http://www.onvif.org/ver10/accesscontrol/wsdl/DisableAccessPoint", ReplyAction = "*")]
        Task DisableAccessPointAsync(string Token);

        [OperationContract(Action = "http://www.onvif.org/ver10/accesscontrol/wsdl/ExternalAuthorization", ReplyAction = "*")]
        [ServiceKnownType(typeof(DataEntity))]
        [XmlSerializerFormat(SupportFaults = true)]
        void ExternalAuthorization(string AccessPointToken, string CredentialToken, string Reason, Decision Decision);

        [OperationContract(Action = "http://www.onvif.org/ver10/accesscontrol/wsdl/ExternalAuthorization", ReplyAction = "*")]
        Task ExternalAuthorizationAsync(string AccessPointToken, string CredentialToken, string Reason, Decision Decision);
    }
}
