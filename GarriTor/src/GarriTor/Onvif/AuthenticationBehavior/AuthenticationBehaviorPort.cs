namespace GarriTor.Onvif.AuthenticationBehavior
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", ConfigurationName="Onvif.AuthenticationBehavior.AuthenticationBehaviorPort")]
    public interface AuthenticationBehaviorPort
    {

        [return: System.ServiceModel.MessageParameterAttribute(Name="Capabilities")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetServiceCapabilities", ReplyAction="*")]
        ServiceCapabilities GetServiceCapabilities();

        [return: System.ServiceModel.MessageParameterAttribute(Name="Capabilities")]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetServiceCapabilities", ReplyAction="*")]
        System.Threading.Tasks.Task<ServiceCapabilities> GetServiceCapabilitiesAsync();

        [return: System.ServiceModel.MessageParameterAttribute(Name="AuthenticationProfileInfo")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetAuthenticationProfileInfo", ReplyAction="*")]
        GetAuthenticationProfileInfoResponse GetAuthenticationProfileInfo(GetAuthenticationProfileInfoRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetAuthenticationProfileInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<GetAuthenticationProfileInfoResponse> GetAuthenticationProfileInfoAsync(GetAuthenticationProfileInfoRequest request);

        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetAuthenticationProfileInfoList", ReplyAction="*")]
        GetAuthenticationProfileInfoListResponse GetAuthenticationProfileInfoList(GetAuthenticationProfileInfoListRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetAuthenticationProfileInfoList", ReplyAction="*")]
        System.Threading.Tasks.Task<GetAuthenticationProfileInfoListResponse> GetAuthenticationProfileInfoListAsync(GetAuthenticationProfileInfoListRequest request);

        [return: System.ServiceModel.MessageParameterAttribute(Name="AuthenticationProfile")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetAuthenticationProfiles", ReplyAction="*")]
        GetAuthenticationProfilesResponse GetAuthenticationProfiles(GetAuthenticationProfilesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetAuthenticationProfiles", ReplyAction="*")]
        System.Threading.Tasks.Task<GetAuthenticationProfilesResponse> GetAuthenticationProfilesAsync(GetAuthenticationProfilesRequest request);

        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetAuthenticationProfileList", ReplyAction="*")]
        GetAuthenticationProfileListResponse GetAuthenticationProfileList(GetAuthenticationProfileListRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetAuthenticationProfileList", ReplyAction="*")]
        System.Threading.Tasks.Task<GetAuthenticationProfileListResponse> GetAuthenticationProfileListAsync(GetAuthenticationProfileListRequest request);

        [return: System.ServiceModel.MessageParameterAttribute(Name="Token")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/CreateAuthenticationProfile", ReplyAction="*")]
        string CreateAuthenticationProfile(AuthenticationProfile AuthenticationProfile);

        [return: System.ServiceModel.MessageParameterAttribute(Name="Token")]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/CreateAuthenticationProfile", ReplyAction="*")]
        System.Threading.Tasks.Task<string> CreateAuthenticationProfileAsync(AuthenticationProfile AuthenticationProfile);

        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/SetAuthenticationProfile", ReplyAction="*")]
        void SetAuthenticationProfile(AuthenticationProfile AuthenticationProfile);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/SetAuthenticationProfile", ReplyAction="*")]
        System.Threading.Tasks.Task SetAuthenticationProfileAsync(AuthenticationProfile AuthenticationProfile);

        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/ModifyAuthenticationProfile", ReplyAction="*")]
        void ModifyAuthenticationProfile(AuthenticationProfile AuthenticationProfile);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/ModifyAuthenticationProfile", ReplyAction="*")]
        System.Threading.Tasks.Task ModifyAuthenticationProfileAsync(AuthenticationProfile AuthenticationProfile);

        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/DeleteAuthenticationProfile", ReplyAction="*")]
        void DeleteAuthenticationProfile(string Token);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/DeleteAuthenticationProfile", ReplyAction="*")]
        System.Threading.Tasks.Task DeleteAuthenticationProfileAsync(string Token);

        [return: System.ServiceModel.MessageParameterAttribute(Name="SecurityLevelInfo")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetSecurityLevelInfo", ReplyAction="*")]
        GetSecurityLevelInfoResponse GetSecurityLevelInfo(GetSecurityLevelInfoRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetSecurityLevelInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<GetSecurityLevelInfoResponse> GetSecurityLevelInfoAsync(GetSecurityLevelInfoRequest request);

        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetSecurityLevelInfoList", ReplyAction="*")]
        GetSecurityLevelInfoListResponse GetSecurityLevelInfoList(GetSecurityLevelInfoListRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetSecurityLevelInfoList", ReplyAction="*")]
        System.Threading.Tasks.Task<GetSecurityLevelInfoListResponse> GetSecurityLevelInfoListAsync(GetSecurityLevelInfoListRequest request);

        [return: System.ServiceModel.MessageParameterAttribute(Name="SecurityLevel")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetSecurityLevels", ReplyAction="*")]
        GetSecurityLevelsResponse GetSecurityLevels(GetSecurityLevelsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetSecurityLevels", ReplyAction="*")]
        System.Threading.Tasks.Task<GetSecurityLevelsResponse> GetSecurityLevelsAsync(GetSecurityLevelsRequest request);

        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetSecurityLevelList", ReplyAction="*")]
        GetSecurityLevelListResponse GetSecurityLevelList(GetSecurityLevelListRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetSecurityLevelList", ReplyAction="*")]
        System.Threading.Tasks.Task<GetSecurityLevelListResponse> GetSecurityLevelListAsync(GetSecurityLevelListRequest request);

        [return: System.ServiceModel.MessageParameterAttribute(Name="Token")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/CreateSecurityLevel", ReplyAction="*")]
        string CreateSecurityLevel(SecurityLevel SecurityLevel);

        [return: System.ServiceModel.MessageParameterAttribute(Name="Token")]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/CreateSecurityLevel", ReplyAction="*")]
        System.Threading.Tasks.Task<string> CreateSecurityLevelAsync(SecurityLevel SecurityLevel);

        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/SetSecurityLevel", ReplyAction="*")]
        void SetSecurityLevel(SecurityLevel SecurityLevel);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/SetSecurityLevel", ReplyAction="*")]
        System.Threading.Tasks.Task SetSecurityLevelAsync(SecurityLevel SecurityLevel);

        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/ModifySecurityLevel", ReplyAction="*")]
        void ModifySecurityLevel(SecurityLevel SecurityLevel);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/ModifySecurityLevel", ReplyAction="*")]
        System.Threading.Tasks.Task ModifySecurityLevelAsync(SecurityLevel SecurityLevel);

        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/DeleteSecurityLevel", ReplyAction="*")]
        void DeleteSecurityLevel(string Token);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/DeleteSecurityLevel", ReplyAction="*")]
        System.Threading.Tasks.Task DeleteSecurityLevelAsync(string Token);
    }
}
