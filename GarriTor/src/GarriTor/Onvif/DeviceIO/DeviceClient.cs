namespace GarriTor.Onvif.DeviceIO {
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DeviceClient : System.ServiceModel.ClientBase<Device>, Device {

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DeviceClient() {
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DeviceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DeviceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DeviceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DeviceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetServicesResponse Device.GetServices(GetServicesRequest request) {
            return base.Channel.GetServices(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Service[] GetServices(bool IncludeCapability) {
            GetServicesRequest inValue = new GetServicesRequest();
            inValue.IncludeCapability = IncludeCapability;
            GetServicesResponse retVal = ((Device)(this)).GetServices(inValue);
            return retVal.Service;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetServicesResponse> Device.GetServicesAsync(GetServicesRequest request) {
            return base.Channel.GetServicesAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetServicesResponse> GetServicesAsync(bool IncludeCapability) {
            GetServicesRequest inValue = new GetServicesRequest();
            inValue.IncludeCapability = IncludeCapability;
            return ((Device)(this)).GetServicesAsync(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DeviceServiceCapabilities GetServiceCapabilities() {
            return base.Channel.GetServiceCapabilities();
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<DeviceServiceCapabilities> GetServiceCapabilitiesAsync() {
            return base.Channel.GetServiceCapabilitiesAsync();
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDeviceInformationResponse Device.GetDeviceInformation(GetDeviceInformationRequest request) {
            return base.Channel.GetDeviceInformation(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetDeviceInformation(out string Model, out string FirmwareVersion, out string SerialNumber, out string HardwareId) {
            GetDeviceInformationRequest inValue = new GetDeviceInformationRequest();
            GetDeviceInformationResponse retVal = ((Device)(this)).GetDeviceInformation(inValue);
            Model = retVal.Model;
            FirmwareVersion = retVal.FirmwareVersion;
            SerialNumber = retVal.SerialNumber;
            HardwareId = retVal.HardwareId;
            return retVal.Manufacturer;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetDeviceInformationResponse> GetDeviceInformationAsync(GetDeviceInformationRequest request) {
            return base.Channel.GetDeviceInformationAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetSystemDateAndTime(SetDateTimeType DateTimeType, bool DaylightSavings, TimeZone TimeZone, DateTime UTCDateTime) {
            base.Channel.SetSystemDateAndTime(DateTimeType, DaylightSavings, TimeZone, UTCDateTime);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task SetSystemDateAndTimeAsync(SetDateTimeType DateTimeType, bool DaylightSavings, TimeZone TimeZone, DateTime UTCDateTime) {
            return base.Channel.SetSystemDateAndTimeAsync(DateTimeType, DaylightSavings, TimeZone, UTCDateTime);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SystemDateTime GetSystemDateAndTime() {
            return base.Channel.GetSystemDateAndTime();
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<SystemDateTime> GetSystemDateAndTimeAsync() {
            return base.Channel.GetSystemDateAndTimeAsync();
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetSystemFactoryDefault(FactoryDefaultType FactoryDefault) {
            base.Channel.SetSystemFactoryDefault(FactoryDefault);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task SetSystemFactoryDefaultAsync(FactoryDefaultType FactoryDefault) {
            return base.Channel.SetSystemFactoryDefaultAsync(FactoryDefault);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string UpgradeSystemFirmware(AttachmentData Firmware) {
            return base.Channel.UpgradeSystemFirmware(Firmware);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<string> UpgradeSystemFirmwareAsync(AttachmentData Firmware) {
            return base.Channel.UpgradeSystemFirmwareAsync(Firmware);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string SystemReboot() {
            return base.Channel.SystemReboot();
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<string> SystemRebootAsync() {
            return base.Channel.SystemRebootAsync();
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RestoreSystemResponse Device.RestoreSystem(RestoreSystemRequest request) {
            return base.Channel.RestoreSystem(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RestoreSystem(BackupFile[] BackupFiles) {
            RestoreSystemRequest inValue = new RestoreSystemRequest();
            inValue.BackupFiles = BackupFiles;
            ((Device)(this)).RestoreSystem(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RestoreSystemResponse> Device.RestoreSystemAsync(RestoreSystemRequest request) {
            return base.Channel.RestoreSystemAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<RestoreSystemResponse> RestoreSystemAsync(BackupFile[] BackupFiles) {
            RestoreSystemRequest inValue = new RestoreSystemRequest();
            inValue.BackupFiles = BackupFiles;
            return ((Device)(this)).RestoreSystemAsync(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSystemBackupResponse Device.GetSystemBackup(GetSystemBackupRequest request) {
            return base.Channel.GetSystemBackup(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BackupFile[] GetSystemBackup() {
            GetSystemBackupRequest inValue = new GetSystemBackupRequest();
            GetSystemBackupResponse retVal = ((Device)(this)).GetSystemBackup(inValue);
            return retVal.BackupFiles;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetSystemBackupResponse> Device.GetSystemBackupAsync(GetSystemBackupRequest request) {
            return base.Channel.GetSystemBackupAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetSystemBackupResponse> GetSystemBackupAsync() {
            GetSystemBackupRequest inValue = new GetSystemBackupRequest();
            return ((Device)(this)).GetSystemBackupAsync(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SystemLog GetSystemLog(SystemLogType LogType) {
            return base.Channel.GetSystemLog(LogType);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<SystemLog> GetSystemLogAsync(SystemLogType LogType) {
            return base.Channel.GetSystemLogAsync(LogType);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SupportInformation GetSystemSupportInformation() {
            return base.Channel.GetSystemSupportInformation();
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<SupportInformation> GetSystemSupportInformationAsync() {
            return base.Channel.GetSystemSupportInformationAsync();
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetScopesResponse Device.GetScopes(GetScopesRequest request) {
            return base.Channel.GetScopes(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Scope[] GetScopes() {
            GetScopesRequest inValue = new GetScopesRequest();
            GetScopesResponse retVal = ((Device)(this)).GetScopes(inValue);
            return retVal.Scopes;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetScopesResponse> Device.GetScopesAsync(GetScopesRequest request) {
            return base.Channel.GetScopesAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetScopesResponse> GetScopesAsync() {
            GetScopesRequest inValue = new GetScopesRequest();
            return ((Device)(this)).GetScopesAsync(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetScopesResponse Device.SetScopes(SetScopesRequest request) {
            return base.Channel.SetScopes(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetScopes(string[] Scopes) {
            SetScopesRequest inValue = new SetScopesRequest();
            inValue.Scopes = Scopes;
            ((Device)(this)).SetScopes(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SetScopesResponse> Device.SetScopesAsync(SetScopesRequest request) {
            return base.Channel.SetScopesAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<SetScopesResponse> SetScopesAsync(string[] Scopes) {
            SetScopesRequest inValue = new SetScopesRequest();
            inValue.Scopes = Scopes;
            return ((Device)(this)).SetScopesAsync(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddScopesResponse Device.AddScopes(AddScopesRequest request) {
            return base.Channel.AddScopes(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AddScopes(string[] ScopeItem) {
            AddScopesRequest inValue = new AddScopesRequest();
            inValue.ScopeItem = ScopeItem;
            ((Device)(this)).AddScopes(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<AddScopesResponse> Device.AddScopesAsync(AddScopesRequest request) {
            return base.Channel.AddScopesAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<AddScopesResponse> AddScopesAsync(string[] ScopeItem) {
            AddScopesRequest inValue = new AddScopesRequest();
            inValue.ScopeItem = ScopeItem;
            return ((Device)(this)).AddScopesAsync(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RemoveScopesResponse Device.RemoveScopes(RemoveScopesRequest request) {
            return base.Channel.RemoveScopes(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RemoveScopes(ref string[] ScopeItem) {
            RemoveScopesRequest inValue = new RemoveScopesRequest();
            inValue.ScopeItem = ScopeItem;
            RemoveScopesResponse retVal = ((Device)(this)).RemoveScopes(inValue);
            ScopeItem = retVal.ScopeItem;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<RemoveScopesResponse> RemoveScopesAsync(RemoveScopesRequest request) {
            return base.Channel.RemoveScopesAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DiscoveryMode GetDiscoveryMode() {
            return base.Channel.GetDiscoveryMode();
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<DiscoveryMode> GetDiscoveryModeAsync() {
            return base.Channel.GetDiscoveryModeAsync();
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetDiscoveryMode(DiscoveryMode DiscoveryMode) {
            base.Channel.SetDiscoveryMode(DiscoveryMode);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task SetDiscoveryModeAsync(DiscoveryMode DiscoveryMode) {
            return base.Channel.SetDiscoveryModeAsync(DiscoveryMode);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DiscoveryMode GetRemoteDiscoveryMode() {
            return base.Channel.GetRemoteDiscoveryMode();
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<DiscoveryMode> GetRemoteDiscoveryModeAsync() {
            return base.Channel.GetRemoteDiscoveryModeAsync();
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetRemoteDiscoveryMode(DiscoveryMode RemoteDiscoveryMode) {
            base.Channel.SetRemoteDiscoveryMode(RemoteDiscoveryMode);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task SetRemoteDiscoveryModeAsync(DiscoveryMode RemoteDiscoveryMode) {
            return base.Channel.SetRemoteDiscoveryModeAsync(RemoteDiscoveryMode);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDPAddressesResponse Device.GetDPAddresses(GetDPAddressesRequest request) {
            return base.Channel.GetDPAddresses(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public NetworkHost[] GetDPAddresses() {
            GetDPAddressesRequest inValue = new GetDPAddressesRequest();
            GetDPAddressesResponse retVal = ((Device)(this)).GetDPAddresses(inValue);
            return retVal.DPAddress;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetDPAddressesResponse> Device.GetDPAddressesAsync(GetDPAddressesRequest request) {
            return base.Channel.GetDPAddressesAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetDPAddressesResponse> GetDPAddressesAsync() {
            GetDPAddressesRequest inValue = new GetDPAddressesRequest();
            return ((Device)(this)).GetDPAddressesAsync(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetDPAddressesResponse Device.SetDPAddresses(SetDPAddressesRequest request) {
            return base.Channel.SetDPAddresses(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetDPAddresses(NetworkHost[] DPAddress) {
            SetDPAddressesRequest inValue = new SetDPAddressesRequest();
            inValue.DPAddress = DPAddress;
            ((Device)(this)).SetDPAddresses(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SetDPAddressesResponse> Device.SetDPAddressesAsync(SetDPAddressesRequest request) {
            return base.Channel.SetDPAddressesAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<SetDPAddressesResponse> SetDPAddressesAsync(NetworkHost[] DPAddress) {
            SetDPAddressesRequest inValue = new SetDPAddressesRequest();
            inValue.DPAddress = DPAddress;
            return ((Device)(this)).SetDPAddressesAsync(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetEndpointReferenceResponse Device.GetEndpointReference(GetEndpointReferenceRequest request) {
            return base.Channel.GetEndpointReference(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetEndpointReference(out System.Xml.XmlElement[] Any) {
            GetEndpointReferenceRequest inValue = new GetEndpointReferenceRequest();
            GetEndpointReferenceResponse retVal = ((Device)(this)).GetEndpointReference(inValue);
            Any = retVal.Any;
            return retVal.GUID;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetEndpointReferenceResponse> GetEndpointReferenceAsync(GetEndpointReferenceRequest request) {
            return base.Channel.GetEndpointReferenceAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RemoteUser GetRemoteUser() {
            return base.Channel.GetRemoteUser();
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<RemoteUser> GetRemoteUserAsync() {
            return base.Channel.GetRemoteUserAsync();
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetRemoteUser(RemoteUser RemoteUser) {
            base.Channel.SetRemoteUser(RemoteUser);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task SetRemoteUserAsync(RemoteUser RemoteUser) {
            return base.Channel.SetRemoteUserAsync(RemoteUser);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetUsersResponse Device.GetUsers(GetUsersRequest request) {
            return base.Channel.GetUsers(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public User[] GetUsers() {
            GetUsersRequest inValue = new GetUsersRequest();
            GetUsersResponse retVal = ((Device)(this)).GetUsers(inValue);
            return retVal.User;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetUsersResponse> Device.GetUsersAsync(GetUsersRequest request) {
            return base.Channel.GetUsersAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetUsersResponse> GetUsersAsync() {
            GetUsersRequest inValue = new GetUsersRequest();
            return ((Device)(this)).GetUsersAsync(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateUsersResponse Device.CreateUsers(CreateUsersRequest request) {
            return base.Channel.CreateUsers(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CreateUsers(User[] User) {
            CreateUsersRequest inValue = new CreateUsersRequest();
            inValue.User = User;
            ((Device)(this)).CreateUsers(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CreateUsersResponse> Device.CreateUsersAsync(CreateUsersRequest request) {
            return base.Channel.CreateUsersAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<CreateUsersResponse> CreateUsersAsync(User[] User) {
            CreateUsersRequest inValue = new CreateUsersRequest();
            inValue.User = User;
            return ((Device)(this)).CreateUsersAsync(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteUsersResponse Device.DeleteUsers(DeleteUsersRequest request) {
            return base.Channel.DeleteUsers(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DeleteUsers(string[] Username) {
            DeleteUsersRequest inValue = new DeleteUsersRequest();
            inValue.Username = Username;
            ((Device)(this)).DeleteUsers(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DeleteUsersResponse> Device.DeleteUsersAsync(DeleteUsersRequest request) {
            return base.Channel.DeleteUsersAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<DeleteUsersResponse> DeleteUsersAsync(string[] Username) {
            DeleteUsersRequest inValue = new DeleteUsersRequest();
            inValue.Username = Username;
            return ((Device)(this)).DeleteUsersAsync(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetUserResponse Device.SetUser(SetUserRequest request) {
            return base.Channel.SetUser(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetUser(User[] User) {
            SetUserRequest inValue = new SetUserRequest();
            inValue.User = User;
            ((Device)(this)).SetUser(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SetUserResponse> Device.SetUserAsync(SetUserRequest request) {
            return base.Channel.SetUserAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<SetUserResponse> SetUserAsync(User[] User) {
            SetUserRequest inValue = new SetUserRequest();
            inValue.User = User;
            return ((Device)(this)).SetUserAsync(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetWsdlUrlResponse Device.GetWsdlUrl(GetWsdlUrlRequest request) {
            return base.Channel.GetWsdlUrl(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetWsdlUrl() {
            GetWsdlUrlRequest inValue = new GetWsdlUrlRequest();
            GetWsdlUrlResponse retVal = ((Device)(this)).GetWsdlUrl(inValue);
            return retVal.WsdlUrl;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetWsdlUrlResponse> Device.GetWsdlUrlAsync(GetWsdlUrlRequest request) {
            return base.Channel.GetWsdlUrlAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetWsdlUrlResponse> GetWsdlUrlAsync() {
            GetWsdlUrlRequest inValue = new GetWsdlUrlRequest();
            return ((Device)(this)).GetWsdlUrlAsync(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCapabilitiesResponse Device.GetCapabilities(GetCapabilitiesRequest request) {
            return base.Channel.GetCapabilities(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Capabilities GetCapabilities(CapabilityCategory[] Category) {
            GetCapabilitiesRequest inValue = new GetCapabilitiesRequest();
            inValue.Category = Category;
            GetCapabilitiesResponse retVal = ((Device)(this)).GetCapabilities(inValue);
            return retVal.Capabilities;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetCapabilitiesResponse> Device.GetCapabilitiesAsync(GetCapabilitiesRequest request) {
            return base.Channel.GetCapabilitiesAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetCapabilitiesResponse> GetCapabilitiesAsync(CapabilityCategory[] Category) {
            GetCapabilitiesRequest inValue = new GetCapabilitiesRequest();
            inValue.Category = Category;
            return ((Device)(this)).GetCapabilitiesAsync(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public HostnameInformation GetHostname() {
            return base.Channel.GetHostname();
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<HostnameInformation> GetHostnameAsync() {
            return base.Channel.GetHostnameAsync();
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetHostnameResponse Device.SetHostname(SetHostnameRequest request) {
            return base.Channel.SetHostname(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetHostname(string Name) {
            SetHostnameRequest inValue = new SetHostnameRequest();
            inValue.Name = Name;
            ((Device)(this)).SetHostname(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SetHostnameResponse> Device.SetHostnameAsync(SetHostnameRequest request) {
            return base.Channel.SetHostnameAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<SetHostnameResponse> SetHostnameAsync(string Name) {
            SetHostnameRequest inValue = new SetHostnameRequest();
            inValue.Name = Name;
            return ((Device)(this)).SetHostnameAsync(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool SetHostnameFromDHCP(bool FromDHCP) {
            return base.Channel.SetHostnameFromDHCP(FromDHCP);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<bool> SetHostnameFromDHCPAsync(bool FromDHCP) {
            return base.Channel.SetHostnameFromDHCPAsync(FromDHCP);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DNSInformation GetDNS() {
            return base.Channel.GetDNS();
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<DNSInformation> GetDNSAsync() {
            return base.Channel.GetDNSAsync();
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetDNSResponse Device.SetDNS(SetDNSRequest request) {
            return base.Channel.SetDNS(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetDNS(bool FromDHCP, string[] SearchDomain, IPAddress[] DNSManual) {
            SetDNSRequest inValue = new SetDNSRequest();
            inValue.FromDHCP = FromDHCP;
            inValue.SearchDomain = SearchDomain;
            inValue.DNSManual = DNSManual;
            ((Device)(this)).SetDNS(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SetDNSResponse> Device.SetDNSAsync(SetDNSRequest request) {
            return base.Channel.SetDNSAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<SetDNSResponse> SetDNSAsync(bool FromDHCP, string[] SearchDomain, IPAddress[] DNSManual) {
            SetDNSRequest inValue = new SetDNSRequest();
            inValue.FromDHCP = FromDHCP;
            inValue.SearchDomain = SearchDomain;
            inValue.DNSManual = DNSManual;
            return ((Device)(this)).SetDNSAsync(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public NTPInformation GetNTP() {
            return base.Channel.GetNTP();
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<NTPInformation> GetNTPAsync() {
            return base.Channel.GetNTPAsync();
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetNTPResponse Device.SetNTP(SetNTPRequest request) {
            return base.Channel.SetNTP(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetNTP(bool FromDHCP, NetworkHost[] NTPManual) {
            SetNTPRequest inValue = new SetNTPRequest();
            inValue.FromDHCP = FromDHCP;
            inValue.NTPManual = NTPManual;
            ((Device)(this)).SetNTP(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SetNTPResponse> Device.SetNTPAsync(SetNTPRequest request) {
            return base.Channel.SetNTPAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<SetNTPResponse> SetNTPAsync(bool FromDHCP, NetworkHost[] NTPManual) {
            SetNTPRequest inValue = new SetNTPRequest();
            inValue.FromDHCP = FromDHCP;
            inValue.NTPManual = NTPManual;
            return ((Device)(this)).SetNTPAsync(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DynamicDNSInformation GetDynamicDNS() {
            return base.Channel.GetDynamicDNS();
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<DynamicDNSInformation> GetDynamicDNSAsync() {
            return base.Channel.GetDynamicDNSAsync();
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetDynamicDNSResponse Device.SetDynamicDNS(SetDynamicDNSRequest request) {
            return base.Channel.SetDynamicDNS(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetDynamicDNS(DynamicDNSType Type, string Name, string TTL) {
            SetDynamicDNSRequest inValue = new SetDynamicDNSRequest();
            inValue.Type = Type;
            inValue.Name = Name;
            inValue.TTL = TTL;
            ((Device)(this)).SetDynamicDNS(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SetDynamicDNSResponse> Device.SetDynamicDNSAsync(SetDynamicDNSRequest request) {
            return base.Channel.SetDynamicDNSAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<SetDynamicDNSResponse> SetDynamicDNSAsync(DynamicDNSType Type, string Name, string TTL) {
            SetDynamicDNSRequest inValue = new SetDynamicDNSRequest();
            inValue.Type = Type;
            inValue.Name = Name;
            inValue.TTL = TTL;
            return ((Device)(this)).SetDynamicDNSAsync(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetNetworkInterfacesResponse Device.GetNetworkInterfaces(GetNetworkInterfacesRequest request) {
            return base.Channel.GetNetworkInterfaces(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public NetworkInterface[] GetNetworkInterfaces() {
            GetNetworkInterfacesRequest inValue = new GetNetworkInterfacesRequest();
            GetNetworkInterfacesResponse retVal = ((Device)(this)).GetNetworkInterfaces(inValue);
            return retVal.NetworkInterfaces;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetNetworkInterfacesResponse> Device.GetNetworkInterfacesAsync(GetNetworkInterfacesRequest request) {
            return base.Channel.GetNetworkInterfacesAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetNetworkInterfacesResponse> GetNetworkInterfacesAsync() {
            GetNetworkInterfacesRequest inValue = new GetNetworkInterfacesRequest();
            return ((Device)(this)).GetNetworkInterfacesAsync(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool SetNetworkInterfaces(string InterfaceToken, NetworkInterfaceSetConfiguration NetworkInterface) {
            return base.Channel.SetNetworkInterfaces(InterfaceToken, NetworkInterface);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<bool> SetNetworkInterfacesAsync(string InterfaceToken, NetworkInterfaceSetConfiguration NetworkInterface) {
            return base.Channel.SetNetworkInterfacesAsync(InterfaceToken, NetworkInterface);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetNetworkProtocolsResponse Device.GetNetworkProtocols(GetNetworkProtocolsRequest request) {
            return base.Channel.GetNetworkProtocols(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public NetworkProtocol[] GetNetworkProtocols() {
            GetNetworkProtocolsRequest inValue = new GetNetworkProtocolsRequest();
            GetNetworkProtocolsResponse retVal = ((Device)(this)).GetNetworkProtocols(inValue);
            return retVal.NetworkProtocols;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetNetworkProtocolsResponse> Device.GetNetworkProtocolsAsync(GetNetworkProtocolsRequest request) {
            return base.Channel.GetNetworkProtocolsAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetNetworkProtocolsResponse> GetNetworkProtocolsAsync() {
            GetNetworkProtocolsRequest inValue = new GetNetworkProtocolsRequest();
            return ((Device)(this)).GetNetworkProtocolsAsync(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetNetworkProtocolsResponse Device.SetNetworkProtocols(SetNetworkProtocolsRequest request) {
            return base.Channel.SetNetworkProtocols(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetNetworkProtocols(NetworkProtocol[] NetworkProtocols) {
            SetNetworkProtocolsRequest inValue = new SetNetworkProtocolsRequest();
            inValue.NetworkProtocols = NetworkProtocols;
            ((Device)(this)).SetNetworkProtocols(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SetNetworkProtocolsResponse> Device.SetNetworkProtocolsAsync(SetNetworkProtocolsRequest request) {
            return base.Channel.SetNetworkProtocolsAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<SetNetworkProtocolsResponse> SetNetworkProtocolsAsync(NetworkProtocol[] NetworkProtocols) {
            SetNetworkProtocolsRequest inValue = new SetNetworkProtocolsRequest();
            inValue.NetworkProtocols = NetworkProtocols;
            return ((Device)(this)).SetNetworkProtocolsAsync(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public NetworkGateway GetNetworkDefaultGateway() {
            return base.Channel.GetNetworkDefaultGateway();
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<NetworkGateway> GetNetworkDefaultGatewayAsync() {
            return base.Channel.GetNetworkDefaultGatewayAsync();
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetNetworkDefaultGatewayResponse Device.SetNetworkDefaultGateway(SetNetworkDefaultGatewayRequest request) {
            return base.Channel.SetNetworkDefaultGateway(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetNetworkDefaultGateway(string[] IPv4Address, string[] IPv6Address) {
            SetNetworkDefaultGatewayRequest inValue = new SetNetworkDefaultGatewayRequest();
            inValue.IPv4Address = IPv4Address;
            inValue.IPv6Address = IPv6Address;
            ((Device)(this)).SetNetworkDefaultGateway(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SetNetworkDefaultGatewayResponse> Device.SetNetworkDefaultGatewayAsync(SetNetworkDefaultGatewayRequest request) {
            return base.Channel.SetNetworkDefaultGatewayAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<SetNetworkDefaultGatewayResponse> SetNetworkDefaultGatewayAsync(string[] IPv4Address, string[] IPv6Address) {
            SetNetworkDefaultGatewayRequest inValue = new SetNetworkDefaultGatewayRequest();
            inValue.IPv4Address = IPv4Address;
            inValue.IPv6Address = IPv6Address;
            return ((Device)(this)).SetNetworkDefaultGatewayAsync(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public NetworkZeroConfiguration GetZeroConfiguration() {
            return base.Channel.GetZeroConfiguration();
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<NetworkZeroConfiguration> GetZeroConfigurationAsync() {
            return base.Channel.GetZeroConfigurationAsync();
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetZeroConfiguration(string InterfaceToken, bool Enabled) {
            base.Channel.SetZeroConfiguration(InterfaceToken, Enabled);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task SetZeroConfigurationAsync(string InterfaceToken, bool Enabled) {
            return base.Channel.SetZeroConfigurationAsync(InterfaceToken, Enabled);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IPAddressFilter GetIPAddressFilter() {
            return base.Channel.GetIPAddressFilter();
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<IPAddressFilter> GetIPAddressFilterAsync() {
            return base.Channel.GetIPAddressFilterAsync();
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetIPAddressFilter(IPAddressFilter IPAddressFilter) {
            base.Channel.SetIPAddressFilter(IPAddressFilter);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task SetIPAddressFilterAsync(IPAddressFilter IPAddressFilter) {
            return base.Channel.SetIPAddressFilterAsync(IPAddressFilter);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AddIPAddressFilter(IPAddressFilter IPAddressFilter) {
            base.Channel.AddIPAddressFilter(IPAddressFilter);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task AddIPAddressFilterAsync(IPAddressFilter IPAddressFilter) {
            return base.Channel.AddIPAddressFilterAsync(IPAddressFilter);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RemoveIPAddressFilter(IPAddressFilter IPAddressFilter) {
            base.Channel.RemoveIPAddressFilter(IPAddressFilter);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task RemoveIPAddressFilterAsync(IPAddressFilter IPAddressFilter) {
            return base.Channel.RemoveIPAddressFilterAsync(IPAddressFilter);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BinaryData GetAccessPolicy() {
            return base.Channel.GetAccessPolicy();
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BinaryData> GetAccessPolicyAsync() {
            return base.Channel.GetAccessPolicyAsync();
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetAccessPolicy(BinaryData PolicyFile) {
            base.Channel.SetAccessPolicy(PolicyFile);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task SetAccessPolicyAsync(BinaryData PolicyFile) {
            return base.Channel.SetAccessPolicyAsync(PolicyFile);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateCertificateResponse Device.CreateCertificate(CreateCertificateRequest request) {
            return base.Channel.CreateCertificate(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Certificate CreateCertificate(string CertificateID, string Subject, System.DateTime ValidNotBefore, System.DateTime ValidNotAfter) {
            CreateCertificateRequest inValue = new CreateCertificateRequest();
            inValue.CertificateID = CertificateID;
            inValue.Subject = Subject;
            inValue.ValidNotBefore = ValidNotBefore;
            inValue.ValidNotAfter = ValidNotAfter;
            CreateCertificateResponse retVal = ((Device)(this)).CreateCertificate(inValue);
            return retVal.NvtCertificate;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CreateCertificateResponse> Device.CreateCertificateAsync(CreateCertificateRequest request) {
            return base.Channel.CreateCertificateAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<CreateCertificateResponse> CreateCertificateAsync(string CertificateID, string Subject, System.DateTime ValidNotBefore, System.DateTime ValidNotAfter) {
            CreateCertificateRequest inValue = new CreateCertificateRequest();
            inValue.CertificateID = CertificateID;
            inValue.Subject = Subject;
            inValue.ValidNotBefore = ValidNotBefore;
            inValue.ValidNotAfter = ValidNotAfter;
            return ((Device)(this)).CreateCertificateAsync(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCertificatesResponse Device.GetCertificates(GetCertificatesRequest request) {
            return base.Channel.GetCertificates(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Certificate[] GetCertificates() {
            GetCertificatesRequest inValue = new GetCertificatesRequest();
            GetCertificatesResponse retVal = ((Device)(this)).GetCertificates(inValue);
            return retVal.NvtCertificate;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetCertificatesResponse> Device.GetCertificatesAsync(GetCertificatesRequest request) {
            return base.Channel.GetCertificatesAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetCertificatesResponse> GetCertificatesAsync() {
            GetCertificatesRequest inValue = new GetCertificatesRequest();
            return ((Device)(this)).GetCertificatesAsync(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCertificatesStatusResponse Device.GetCertificatesStatus(GetCertificatesStatusRequest request) {
            return base.Channel.GetCertificatesStatus(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CertificateStatus[] GetCertificatesStatus() {
            GetCertificatesStatusRequest inValue = new GetCertificatesStatusRequest();
            GetCertificatesStatusResponse retVal = ((Device)(this)).GetCertificatesStatus(inValue);
            return retVal.CertificateStatus;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetCertificatesStatusResponse> Device.GetCertificatesStatusAsync(GetCertificatesStatusRequest request) {
            return base.Channel.GetCertificatesStatusAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetCertificatesStatusResponse> GetCertificatesStatusAsync() {
            GetCertificatesStatusRequest inValue = new GetCertificatesStatusRequest();
            return ((Device)(this)).GetCertificatesStatusAsync(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetCertificatesStatusResponse Device.SetCertificatesStatus(SetCertificatesStatusRequest request) {
            return base.Channel.SetCertificatesStatus(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetCertificatesStatus(CertificateStatus[] CertificateStatus) {
            SetCertificatesStatusRequest inValue = new SetCertificatesStatusRequest();
            inValue.CertificateStatus = CertificateStatus;
            ((Device)(this)).SetCertificatesStatus(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SetCertificatesStatusResponse> Device.SetCertificatesStatusAsync(SetCertificatesStatusRequest request) {
            return base.Channel.SetCertificatesStatusAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<SetCertificatesStatusResponse> SetCertificatesStatusAsync(CertificateStatus[] CertificateStatus) {
            SetCertificatesStatusRequest inValue = new SetCertificatesStatusRequest();
            inValue.CertificateStatus = CertificateStatus;
            return ((Device)(this)).SetCertificatesStatusAsync(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteCertificatesResponse Device.DeleteCertificates(DeleteCertificatesRequest request) {
            return base.Channel.DeleteCertificates(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DeleteCertificates(string[] CertificateID) {
            DeleteCertificatesRequest inValue = new DeleteCertificatesRequest();
            inValue.CertificateID = CertificateID;
            ((Device)(this)).DeleteCertificates(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DeleteCertificatesResponse> Device.DeleteCertificatesAsync(DeleteCertificatesRequest request) {
            return base.Channel.DeleteCertificatesAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<DeleteCertificatesResponse> DeleteCertificatesAsync(string[] CertificateID) {
            DeleteCertificatesRequest inValue = new DeleteCertificatesRequest();
            inValue.CertificateID = CertificateID;
            return ((Device)(this)).DeleteCertificatesAsync(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPkcs10RequestResponse Device.GetPkcs10Request(GetPkcs10RequestRequest request) {
            return base.Channel.GetPkcs10Request(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BinaryData GetPkcs10Request(string CertificateID, string Subject, BinaryData Attributes) {
            GetPkcs10RequestRequest inValue = new GetPkcs10RequestRequest();
            inValue.CertificateID = CertificateID;
            inValue.Subject = Subject;
            inValue.Attributes = Attributes;
            GetPkcs10RequestResponse retVal = ((Device)(this)).GetPkcs10Request(inValue);
            return retVal.Pkcs10Request;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetPkcs10RequestResponse> Device.GetPkcs10RequestAsync(GetPkcs10RequestRequest request) {
            return base.Channel.GetPkcs10RequestAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetPkcs10RequestResponse> GetPkcs10RequestAsync(string CertificateID, string Subject, BinaryData Attributes) {
            GetPkcs10RequestRequest inValue = new GetPkcs10RequestRequest();
            inValue.CertificateID = CertificateID;
            inValue.Subject = Subject;
            inValue.Attributes = Attributes;
            return ((Device)(this)).GetPkcs10RequestAsync(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LoadCertificatesResponse Device.LoadCertificates(LoadCertificatesRequest request) {
            return base.Channel.LoadCertificates(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void LoadCertificates(Certificate[] NVTCertificate) {
            LoadCertificatesRequest inValue = new LoadCertificatesRequest();
            inValue.NVTCertificate = NVTCertificate;
            ((Device)(this)).LoadCertificates(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LoadCertificatesResponse> Device.LoadCertificatesAsync(LoadCertificatesRequest request) {
            return base.Channel.LoadCertificatesAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<LoadCertificatesResponse> LoadCertificatesAsync(Certificate[] NVTCertificate) {
            LoadCertificatesRequest inValue = new LoadCertificatesRequest();
            inValue.NVTCertificate = NVTCertificate;
            return ((Device)(this)).LoadCertificatesAsync(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool GetClientCertificateMode() {
            return base.Channel.GetClientCertificateMode();
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<bool> GetClientCertificateModeAsync() {
            return base.Channel.GetClientCertificateModeAsync();
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetClientCertificateMode(bool Enabled) {
            base.Channel.SetClientCertificateMode(Enabled);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task SetClientCertificateModeAsync(bool Enabled) {
            return base.Channel.SetClientCertificateModeAsync(Enabled);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetRelayOutputsResponse Device.GetRelayOutputs(GetRelayOutputsRequest request) {
            return base.Channel.GetRelayOutputs(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RelayOutput[] GetRelayOutputs() {
            GetRelayOutputsRequest inValue = new GetRelayOutputsRequest();
            GetRelayOutputsResponse retVal = ((Device)(this)).GetRelayOutputs(inValue);
            return retVal.RelayOutputs;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetRelayOutputsResponse> Device.GetRelayOutputsAsync(GetRelayOutputsRequest request) {
            return base.Channel.GetRelayOutputsAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetRelayOutputsResponse> GetRelayOutputsAsync() {
            GetRelayOutputsRequest inValue = new GetRelayOutputsRequest();
            return ((Device)(this)).GetRelayOutputsAsync(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetRelayOutputSettings(string RelayOutputToken, RelayOutputSettings Properties) {
            base.Channel.SetRelayOutputSettings(RelayOutputToken, Properties);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task SetRelayOutputSettingsAsync(string RelayOutputToken, RelayOutputSettings Properties) {
            return base.Channel.SetRelayOutputSettingsAsync(RelayOutputToken, Properties);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetRelayOutputState(string RelayOutputToken, RelayLogicalState LogicalState) {
            base.Channel.SetRelayOutputState(RelayOutputToken, LogicalState);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task SetRelayOutputStateAsync(string RelayOutputToken, RelayLogicalState LogicalState) {
            return base.Channel.SetRelayOutputStateAsync(RelayOutputToken, LogicalState);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string SendAuxiliaryCommand(string AuxiliaryCommand) {
            return base.Channel.SendAuxiliaryCommand(AuxiliaryCommand);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<string> SendAuxiliaryCommandAsync(string AuxiliaryCommand) {
            return base.Channel.SendAuxiliaryCommandAsync(AuxiliaryCommand);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCACertificatesResponse Device.GetCACertificates(GetCACertificatesRequest request) {
            return base.Channel.GetCACertificates(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Certificate[] GetCACertificates() {
            GetCACertificatesRequest inValue = new GetCACertificatesRequest();
            GetCACertificatesResponse retVal = ((Device)(this)).GetCACertificates(inValue);
            return retVal.CACertificate;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetCACertificatesResponse> Device.GetCACertificatesAsync(GetCACertificatesRequest request) {
            return base.Channel.GetCACertificatesAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetCACertificatesResponse> GetCACertificatesAsync() {
            GetCACertificatesRequest inValue = new GetCACertificatesRequest();
            return ((Device)(this)).GetCACertificatesAsync(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LoadCertificateWithPrivateKeyResponse Device.LoadCertificateWithPrivateKey(LoadCertificateWithPrivateKeyRequest request) {
            return base.Channel.LoadCertificateWithPrivateKey(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void LoadCertificateWithPrivateKey(CertificateWithPrivateKey[] CertificateWithPrivateKey) {
            LoadCertificateWithPrivateKeyRequest inValue = new LoadCertificateWithPrivateKeyRequest();
            inValue.CertificateWithPrivateKey = CertificateWithPrivateKey;
            ((Device)(this)).LoadCertificateWithPrivateKey(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LoadCertificateWithPrivateKeyResponse> Device.LoadCertificateWithPrivateKeyAsync(LoadCertificateWithPrivateKeyRequest request) {
            return base.Channel.LoadCertificateWithPrivateKeyAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<LoadCertificateWithPrivateKeyResponse> LoadCertificateWithPrivateKeyAsync(CertificateWithPrivateKey[] CertificateWithPrivateKey) {
            LoadCertificateWithPrivateKeyRequest inValue = new LoadCertificateWithPrivateKeyRequest();
            inValue.CertificateWithPrivateKey = CertificateWithPrivateKey;
            return ((Device)(this)).LoadCertificateWithPrivateKeyAsync(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCertificateInformationResponse Device.GetCertificateInformation(GetCertificateInformationRequest request) {
            return base.Channel.GetCertificateInformation(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CertificateInformation GetCertificateInformation(string CertificateID) {
            GetCertificateInformationRequest inValue = new GetCertificateInformationRequest();
            inValue.CertificateID = CertificateID;
            GetCertificateInformationResponse retVal = ((Device)(this)).GetCertificateInformation(inValue);
            return retVal.CertificateInformation;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetCertificateInformationResponse> Device.GetCertificateInformationAsync(GetCertificateInformationRequest request) {
            return base.Channel.GetCertificateInformationAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetCertificateInformationResponse> GetCertificateInformationAsync(string CertificateID) {
            GetCertificateInformationRequest inValue = new GetCertificateInformationRequest();
            inValue.CertificateID = CertificateID;
            return ((Device)(this)).GetCertificateInformationAsync(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LoadCACertificatesResponse Device.LoadCACertificates(LoadCACertificatesRequest request) {
            return base.Channel.LoadCACertificates(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void LoadCACertificates(Certificate[] CACertificate) {
            LoadCACertificatesRequest inValue = new LoadCACertificatesRequest();
            inValue.CACertificate = CACertificate;
            ((Device)(this)).LoadCACertificates(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LoadCACertificatesResponse> Device.LoadCACertificatesAsync(LoadCACertificatesRequest request) {
            return base.Channel.LoadCACertificatesAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<LoadCACertificatesResponse> LoadCACertificatesAsync(Certificate[] CACertificate) {
            LoadCACertificatesRequest inValue = new LoadCACertificatesRequest();
            inValue.CACertificate = CACertificate;
            return ((Device)(this)).LoadCACertificatesAsync(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CreateDot1XConfiguration(Dot1XConfiguration Dot1XConfiguration) {
            base.Channel.CreateDot1XConfiguration(Dot1XConfiguration);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task CreateDot1XConfigurationAsync(Dot1XConfiguration Dot1XConfiguration) {
            return base.Channel.CreateDot1XConfigurationAsync(Dot1XConfiguration);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetDot1XConfiguration(Dot1XConfiguration Dot1XConfiguration) {
            base.Channel.SetDot1XConfiguration(Dot1XConfiguration);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task SetDot1XConfigurationAsync(Dot1XConfiguration Dot1XConfiguration) {
            return base.Channel.SetDot1XConfigurationAsync(Dot1XConfiguration);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Dot1XConfiguration GetDot1XConfiguration(string Dot1XConfigurationToken) {
            return base.Channel.GetDot1XConfiguration(Dot1XConfigurationToken);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<Dot1XConfiguration> GetDot1XConfigurationAsync(string Dot1XConfigurationToken) {
            return base.Channel.GetDot1XConfigurationAsync(Dot1XConfigurationToken);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDot1XConfigurationsResponse Device.GetDot1XConfigurations(GetDot1XConfigurationsRequest request) {
            return base.Channel.GetDot1XConfigurations(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Dot1XConfiguration[] GetDot1XConfigurations() {
            GetDot1XConfigurationsRequest inValue = new GetDot1XConfigurationsRequest();
            GetDot1XConfigurationsResponse retVal = ((Device)(this)).GetDot1XConfigurations(inValue);
            return retVal.Dot1XConfiguration;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetDot1XConfigurationsResponse> Device.GetDot1XConfigurationsAsync(GetDot1XConfigurationsRequest request) {
            return base.Channel.GetDot1XConfigurationsAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetDot1XConfigurationsResponse> GetDot1XConfigurationsAsync() {
            GetDot1XConfigurationsRequest inValue = new GetDot1XConfigurationsRequest();
            return ((Device)(this)).GetDot1XConfigurationsAsync(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteDot1XConfigurationResponse Device.DeleteDot1XConfiguration(DeleteDot1XConfigurationRequest request) {
            return base.Channel.DeleteDot1XConfiguration(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DeleteDot1XConfiguration(string[] Dot1XConfigurationToken) {
            DeleteDot1XConfigurationRequest inValue = new DeleteDot1XConfigurationRequest();
            inValue.Dot1XConfigurationToken = Dot1XConfigurationToken;
            ((Device)(this)).DeleteDot1XConfiguration(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DeleteDot1XConfigurationResponse> Device.DeleteDot1XConfigurationAsync(DeleteDot1XConfigurationRequest request) {
            return base.Channel.DeleteDot1XConfigurationAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<DeleteDot1XConfigurationResponse> DeleteDot1XConfigurationAsync(string[] Dot1XConfigurationToken) {
            DeleteDot1XConfigurationRequest inValue = new DeleteDot1XConfigurationRequest();
            inValue.Dot1XConfigurationToken = Dot1XConfigurationToken;
            return ((Device)(this)).DeleteDot1XConfigurationAsync(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDot11CapabilitiesResponse Device.GetDot11Capabilities(GetDot11CapabilitiesRequest request) {
            return base.Channel.GetDot11Capabilities(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Dot11Capabilities GetDot11Capabilities(System.Xml.XmlElement[] Any) {
            GetDot11CapabilitiesRequest inValue = new GetDot11CapabilitiesRequest();
            inValue.Any = Any;
            GetDot11CapabilitiesResponse retVal = ((Device)(this)).GetDot11Capabilities(inValue);
            return retVal.Capabilities;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetDot11CapabilitiesResponse> Device.GetDot11CapabilitiesAsync(GetDot11CapabilitiesRequest request) {
            return base.Channel.GetDot11CapabilitiesAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetDot11CapabilitiesResponse> GetDot11CapabilitiesAsync(System.Xml.XmlElement[] Any) {
            GetDot11CapabilitiesRequest inValue = new GetDot11CapabilitiesRequest();
            inValue.Any = Any;
            return ((Device)(this)).GetDot11CapabilitiesAsync(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Dot11Status GetDot11Status(string InterfaceToken) {
            return base.Channel.GetDot11Status(InterfaceToken);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<Dot11Status> GetDot11StatusAsync(string InterfaceToken) {
            return base.Channel.GetDot11StatusAsync(InterfaceToken);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ScanAvailableDot11NetworksResponse Device.ScanAvailableDot11Networks(ScanAvailableDot11NetworksRequest request) {
            return base.Channel.ScanAvailableDot11Networks(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Dot11AvailableNetworks[] ScanAvailableDot11Networks(string InterfaceToken) {
            ScanAvailableDot11NetworksRequest inValue = new ScanAvailableDot11NetworksRequest();
            inValue.InterfaceToken = InterfaceToken;
            ScanAvailableDot11NetworksResponse retVal = ((Device)(this)).ScanAvailableDot11Networks(inValue);
            return retVal.Networks;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ScanAvailableDot11NetworksResponse> Device.ScanAvailableDot11NetworksAsync(ScanAvailableDot11NetworksRequest request) {
            return base.Channel.ScanAvailableDot11NetworksAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<ScanAvailableDot11NetworksResponse> ScanAvailableDot11NetworksAsync(string InterfaceToken) {
            ScanAvailableDot11NetworksRequest inValue = new ScanAvailableDot11NetworksRequest();
            inValue.InterfaceToken = InterfaceToken;
            return ((Device)(this)).ScanAvailableDot11NetworksAsync(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSystemUrisResponse Device.GetSystemUris(GetSystemUrisRequest request) {
            return base.Channel.GetSystemUris(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SystemLogUri[] GetSystemUris(out string SupportInfoUri, out string SystemBackupUri, out GetSystemUrisResponseExtension Extension) {
            GetSystemUrisRequest inValue = new GetSystemUrisRequest();
            GetSystemUrisResponse retVal = ((Device)(this)).GetSystemUris(inValue);
            SupportInfoUri = retVal.SupportInfoUri;
            SystemBackupUri = retVal.SystemBackupUri;
            Extension = retVal.Extension;
            return retVal.SystemLogUris;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetSystemUrisResponse> GetSystemUrisAsync(GetSystemUrisRequest request) {
            return base.Channel.GetSystemUrisAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        StartFirmwareUpgradeResponse Device.StartFirmwareUpgrade(StartFirmwareUpgradeRequest request) {
            return base.Channel.StartFirmwareUpgrade(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string StartFirmwareUpgrade(out string UploadDelay, out string ExpectedDownTime) {
            StartFirmwareUpgradeRequest inValue = new StartFirmwareUpgradeRequest();
            StartFirmwareUpgradeResponse retVal = ((Device)(this)).StartFirmwareUpgrade(inValue);
            UploadDelay = retVal.UploadDelay;
            ExpectedDownTime = retVal.ExpectedDownTime;
            return retVal.UploadUri;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<StartFirmwareUpgradeResponse> StartFirmwareUpgradeAsync(StartFirmwareUpgradeRequest request) {
            return base.Channel.StartFirmwareUpgradeAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        StartSystemRestoreResponse Device.StartSystemRestore(StartSystemRestoreRequest request) {
            return base.Channel.StartSystemRestore(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string StartSystemRestore(out string ExpectedDownTime) {
            StartSystemRestoreRequest inValue = new StartSystemRestoreRequest();
            StartSystemRestoreResponse retVal = ((Device)(this)).StartSystemRestore(inValue);
            ExpectedDownTime = retVal.ExpectedDownTime;
            return retVal.UploadUri;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<StartSystemRestoreResponse> StartSystemRestoreAsync(StartSystemRestoreRequest request) {
            return base.Channel.StartSystemRestoreAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetStorageConfigurationsResponse Device.GetStorageConfigurations(GetStorageConfigurationsRequest request) {
            return base.Channel.GetStorageConfigurations(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public StorageConfiguration[] GetStorageConfigurations() {
            GetStorageConfigurationsRequest inValue = new GetStorageConfigurationsRequest();
            GetStorageConfigurationsResponse retVal = ((Device)(this)).GetStorageConfigurations(inValue);
            return retVal.StorageConfigurations;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetStorageConfigurationsResponse> Device.GetStorageConfigurationsAsync(GetStorageConfigurationsRequest request) {
            return base.Channel.GetStorageConfigurationsAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetStorageConfigurationsResponse> GetStorageConfigurationsAsync() {
            GetStorageConfigurationsRequest inValue = new GetStorageConfigurationsRequest();
            return ((Device)(this)).GetStorageConfigurationsAsync(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string CreateStorageConfiguration(StorageConfigurationData StorageConfiguration) {
            return base.Channel.CreateStorageConfiguration(StorageConfiguration);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<string> CreateStorageConfigurationAsync(StorageConfigurationData StorageConfiguration) {
            return base.Channel.CreateStorageConfigurationAsync(StorageConfiguration);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public StorageConfiguration GetStorageConfiguration(string Token) {
            return base.Channel.GetStorageConfiguration(Token);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<StorageConfiguration> GetStorageConfigurationAsync(string Token) {
            return base.Channel.GetStorageConfigurationAsync(Token);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetStorageConfiguration(StorageConfiguration StorageConfiguration) {
            base.Channel.SetStorageConfiguration(StorageConfiguration);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task SetStorageConfigurationAsync(StorageConfiguration StorageConfiguration) {
            return base.Channel.SetStorageConfigurationAsync(StorageConfiguration);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DeleteStorageConfiguration(string Token) {
            base.Channel.DeleteStorageConfiguration(Token);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task DeleteStorageConfigurationAsync(string Token) {
            return base.Channel.DeleteStorageConfigurationAsync(Token);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetGeoLocationResponse Device.GetGeoLocation(GetGeoLocationRequest request) {
            return base.Channel.GetGeoLocation(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LocationEntity[] GetGeoLocation() {
            GetGeoLocationRequest inValue = new GetGeoLocationRequest();
            GetGeoLocationResponse retVal = ((Device)(this)).GetGeoLocation(inValue);
            return retVal.Location;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetGeoLocationResponse> Device.GetGeoLocationAsync(GetGeoLocationRequest request) {
            return base.Channel.GetGeoLocationAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetGeoLocationResponse> GetGeoLocationAsync() {
            GetGeoLocationRequest inValue = new GetGeoLocationRequest();
            return ((Device)(this)).GetGeoLocationAsync(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetGeoLocationResponse Device.SetGeoLocation(SetGeoLocationRequest request) {
            return base.Channel.SetGeoLocation(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetGeoLocation(LocationEntity[] Location) {
            SetGeoLocationRequest inValue = new SetGeoLocationRequest();
            inValue.Location = Location;
            ((Device)(this)).SetGeoLocation(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SetGeoLocationResponse> Device.SetGeoLocationAsync(SetGeoLocationRequest request) {
            return base.Channel.SetGeoLocationAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<SetGeoLocationResponse> SetGeoLocationAsync(LocationEntity[] Location) {
            SetGeoLocationRequest inValue = new SetGeoLocationRequest();
            inValue.Location = Location;
            return ((Device)(this)).SetGeoLocationAsync(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteGeoLocationResponse Device.DeleteGeoLocation(DeleteGeoLocationRequest request) {
            return base.Channel.DeleteGeoLocation(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DeleteGeoLocation(LocationEntity[] Location) {
            DeleteGeoLocationRequest inValue = new DeleteGeoLocationRequest();
            inValue.Location = Location;
            ((Device)(this)).DeleteGeoLocation(inValue);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DeleteGeoLocationResponse> Device.DeleteGeoLocationAsync(DeleteGeoLocationRequest request) {
            return base.Channel.DeleteGeoLocationAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<DeleteGeoLocationResponse> DeleteGeoLocationAsync(LocationEntity[] Location) {
            DeleteGeoLocationRequest inValue = new DeleteGeoLocationRequest();
            inValue.Location = Location;
            return ((Device)(this)).DeleteGeoLocationAsync(inValue);
        }
    }
}
