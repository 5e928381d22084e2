namespace GarriTor.Onvif.Media2
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class Media2Client : System.ServiceModel.ClientBase<Media2>, Media2
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Media2Client()
        {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Media2Client(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Media2Client(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Media2Client(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Media2Client(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Capabilities2 GetServiceCapabilities()
        {
            Capabilities2 retVal = default;
            retVal = this.Channel.GetServiceCapabilities();
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<Capabilities2> GetServiceCapabilitiesAsync()
        {
            System.Threading.Tasks.Task<Capabilities2> retVal = default;
            retVal = this.Channel.GetServiceCapabilitiesAsync();
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateProfileResponse Media2.CreateProfile(CreateProfileRequest request)
        {
            CreateProfileResponse retVal = default;
            retVal = this.Channel.CreateProfile(request);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string CreateProfile(string Name, ConfigurationRef[] Configuration)
        {
            string retVal = default;
            CreateProfileRequest inValue = default;
            inValue = new CreateProfileRequest();
            inValue.Name = Name;
            inValue.Configuration = Configuration;
            CreateProfileResponse retVal00 = default;
            retVal00 = ((Media2)(this)).CreateProfile(inValue);
            retVal = retVal00.Token;
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CreateProfileResponse> Media2.CreateProfileAsync(CreateProfileRequest request)
        {
            System.Threading.Tasks.Task<CreateProfileResponse> retVal = default;
            retVal = this.Channel.CreateProfileAsync(request);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<CreateProfileResponse> CreateProfileAsync(string Name, ConfigurationRef[] Configuration)
        {
            System.Threading.Tasks.Task<CreateProfileResponse> retVal = default;
            CreateProfileRequest inValue = default;
            inValue = new CreateProfileRequest();
            inValue.Name = Name;
            inValue.Configuration = Configuration;
            retVal = ((Media2)(this)).CreateProfileAsync(inValue);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetProfilesResponse Media2.GetProfiles(GetProfilesRequest request)
        {
            GetProfilesResponse retVal = default;
            retVal = this.Channel.GetProfiles(request);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MediaProfile[] GetProfiles(string Token, string[] Type)
        {
            MediaProfile[] retVal = default;
            GetProfilesRequest inValue = default;
            inValue = new GetProfilesRequest();
            inValue.Token = Token;
            inValue.Type = Type;
            GetProfilesResponse retVal00 = default;
            retVal00 = ((Media2)(this)).GetProfiles(inValue);
            retVal = retVal00.Profiles;
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetProfilesResponse> Media2.GetProfilesAsync(GetProfilesRequest request)
        {
            System.Threading.Tasks.Task<GetProfilesResponse> retVal = default;
            retVal = this.Channel.GetProfilesAsync(request);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetProfilesResponse> GetProfilesAsync(string Token, string[] Type)
        {
            System.Threading.Tasks.Task<GetProfilesResponse> retVal = default;
            GetProfilesRequest inValue = default;
            inValue = new GetProfilesRequest();
            inValue.Token = Token;
            inValue.Type = Type;
            retVal = ((Media2)(this)).GetProfilesAsync(inValue);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddConfigurationResponse Media2.AddConfiguration(AddConfigurationRequest request)
        {
            AddConfigurationResponse retVal = default;
            retVal = this.Channel.AddConfiguration(request);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AddConfiguration(string ProfileToken, string Name, ConfigurationRef[] Configuration)
        {
            AddConfigurationRequest inValue = default;
            inValue = new AddConfigurationRequest();
            inValue.ProfileToken = ProfileToken;
            inValue.Name = Name;
            inValue.Configuration = Configuration;
            AddConfigurationResponse retVal = default;
            retVal = ((Media2)(this)).AddConfiguration(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<AddConfigurationResponse> Media2.AddConfigurationAsync(AddConfigurationRequest request)
        {
            System.Threading.Tasks.Task<AddConfigurationResponse> retVal = default;
            retVal = this.Channel.AddConfigurationAsync(request);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<AddConfigurationResponse> AddConfigurationAsync(string ProfileToken, string Name, ConfigurationRef[] Configuration)
        {
            System.Threading.Tasks.Task<AddConfigurationResponse> retVal = default;
            AddConfigurationRequest inValue = default;
            inValue = new AddConfigurationRequest();
            inValue.ProfileToken = ProfileToken;
            inValue.Name = Name;
            inValue.Configuration = Configuration;
            retVal = ((Media2)(this)).AddConfigurationAsync(inValue);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RemoveConfigurationResponse Media2.RemoveConfiguration(RemoveConfigurationRequest request)
        {
            RemoveConfigurationResponse retVal = default;
            retVal = this.Channel.RemoveConfiguration(request);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RemoveConfiguration(string ProfileToken, ConfigurationRef[] Configuration)
        {
            RemoveConfigurationRequest inValue = default;
            inValue = new RemoveConfigurationRequest();
            inValue.ProfileToken = ProfileToken;
            inValue.Configuration = Configuration;
            RemoveConfigurationResponse retVal = default;
            retVal = ((Media2)(this)).RemoveConfiguration(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RemoveConfigurationResponse> Media2.RemoveConfigurationAsync(RemoveConfigurationRequest request)
        {
            System.Threading.Tasks.Task<RemoveConfigurationResponse> retVal = default;
            retVal = this.Channel.RemoveConfigurationAsync(request);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<RemoveConfigurationResponse> RemoveConfigurationAsync(string ProfileToken, ConfigurationRef[] Configuration)
        {
            System.Threading.Tasks.Task<RemoveConfigurationResponse> retVal = default;
            RemoveConfigurationRequest inValue = default;
            inValue = new RemoveConfigurationRequest();
            inValue.ProfileToken = ProfileToken;
            inValue.Configuration = Configuration;
            retVal = ((Media2)(this)).RemoveConfigurationAsync(inValue);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DeleteProfile(string Token)
        {
            this.Channel.DeleteProfile(Token);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task DeleteProfileAsync(string Token)
        {
            System.Threading.Tasks.Task retVal = default;
            retVal = this.Channel.DeleteProfileAsync(Token);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetVideoSourceConfigurationsResponse Media2.GetVideoSourceConfigurations(GetVideoSourceConfigurationsRequest request)
        {
            GetVideoSourceConfigurationsResponse retVal = default;
            retVal = this.Channel.GetVideoSourceConfigurations(request);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public VideoSourceConfiguration[] GetVideoSourceConfigurations(string ConfigurationToken, string ProfileToken)
        {
            VideoSourceConfiguration[] retVal = default;
            GetVideoSourceConfigurationsRequest inValue = default;
            inValue = new GetVideoSourceConfigurationsRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.ProfileToken = ProfileToken;
            GetVideoSourceConfigurationsResponse retVal00 = default;
            retVal00 = ((Media2)(this)).GetVideoSourceConfigurations(inValue);
            retVal = retVal00.Configurations;
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetVideoSourceConfigurationsResponse> Media2.GetVideoSourceConfigurationsAsync(GetVideoSourceConfigurationsRequest request)
        {
            System.Threading.Tasks.Task<GetVideoSourceConfigurationsResponse> retVal = default;
            retVal = this.Channel.GetVideoSourceConfigurationsAsync(request);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetVideoSourceConfigurationsResponse> GetVideoSourceConfigurationsAsync(string ConfigurationToken, string ProfileToken)
        {
            System.Threading.Tasks.Task<GetVideoSourceConfigurationsResponse> retVal = default;
            GetVideoSourceConfigurationsRequest inValue = default;
            inValue = new GetVideoSourceConfigurationsRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.ProfileToken = ProfileToken;
            retVal = ((Media2)(this)).GetVideoSourceConfigurationsAsync(inValue);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetVideoEncoderConfigurationsResponse Media2.GetVideoEncoderConfigurations(GetVideoEncoderConfigurationsRequest request)
        {
            GetVideoEncoderConfigurationsResponse retVal = default;
            retVal = this.Channel.GetVideoEncoderConfigurations(request);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public VideoEncoder2Configuration[] GetVideoEncoderConfigurations(string ConfigurationToken, string ProfileToken)
        {
            VideoEncoder2Configuration[] retVal = default;
            GetVideoEncoderConfigurationsRequest inValue = default;
            inValue = new GetVideoEncoderConfigurationsRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.ProfileToken = ProfileToken;
            GetVideoEncoderConfigurationsResponse retVal00 = default;
            retVal00 = ((Media2)(this)).GetVideoEncoderConfigurations(inValue);
            retVal = retVal00.Configurations;
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetVideoEncoderConfigurationsResponse> Media2.GetVideoEncoderConfigurationsAsync(GetVideoEncoderConfigurationsRequest request)
        {
            System.Threading.Tasks.Task<GetVideoEncoderConfigurationsResponse> retVal = default;
            retVal = this.Channel.GetVideoEncoderConfigurationsAsync(request);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetVideoEncoderConfigurationsResponse> GetVideoEncoderConfigurationsAsync(string ConfigurationToken, string ProfileToken)
        {
            System.Threading.Tasks.Task<GetVideoEncoderConfigurationsResponse> retVal = default;
            GetVideoEncoderConfigurationsRequest inValue = default;
            inValue = new GetVideoEncoderConfigurationsRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.ProfileToken = ProfileToken;
            retVal = ((Media2)(this)).GetVideoEncoderConfigurationsAsync(inValue);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAudioSourceConfigurationsResponse Media2.GetAudioSourceConfigurations(GetAudioSourceConfigurationsRequest request)
        {
            GetAudioSourceConfigurationsResponse retVal = default;
            retVal = this.Channel.GetAudioSourceConfigurations(request);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AudioSourceConfiguration[] GetAudioSourceConfigurations(string ConfigurationToken, string ProfileToken)
        {
            AudioSourceConfiguration[] retVal = default;
            GetAudioSourceConfigurationsRequest inValue = default;
            inValue = new GetAudioSourceConfigurationsRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.ProfileToken = ProfileToken;
            GetAudioSourceConfigurationsResponse retVal00 = default;
            retVal00 = ((Media2)(this)).GetAudioSourceConfigurations(inValue);
            retVal = retVal00.Configurations;
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetAudioSourceConfigurationsResponse> Media2.GetAudioSourceConfigurationsAsync(GetAudioSourceConfigurationsRequest request)
        {
            System.Threading.Tasks.Task<GetAudioSourceConfigurationsResponse> retVal = default;
            retVal = this.Channel.GetAudioSourceConfigurationsAsync(request);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetAudioSourceConfigurationsResponse> GetAudioSourceConfigurationsAsync(string ConfigurationToken, string ProfileToken)
        {
            System.Threading.Tasks.Task<GetAudioSourceConfigurationsResponse> retVal = default;
            GetAudioSourceConfigurationsRequest inValue = default;
            inValue = new GetAudioSourceConfigurationsRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.ProfileToken = ProfileToken;
            retVal = ((Media2)(this)).GetAudioSourceConfigurationsAsync(inValue);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAudioEncoderConfigurationsResponse Media2.GetAudioEncoderConfigurations(GetAudioEncoderConfigurationsRequest request)
        {
            GetAudioEncoderConfigurationsResponse retVal = default;
            retVal = this.Channel.GetAudioEncoderConfigurations(request);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AudioEncoder2Configuration[] GetAudioEncoderConfigurations(string ConfigurationToken, string ProfileToken)
        {
            AudioEncoder2Configuration[] retVal = default;
            GetAudioEncoderConfigurationsRequest inValue = default;
            inValue = new GetAudioEncoderConfigurationsRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.ProfileToken = ProfileToken;
            GetAudioEncoderConfigurationsResponse retVal00 = default;
            retVal00 = ((Media2)(this)).GetAudioEncoderConfigurations(inValue);
            retVal = retVal00.Configurations;
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetAudioEncoderConfigurationsResponse> Media2.GetAudioEncoderConfigurationsAsync(GetAudioEncoderConfigurationsRequest request)
        {
            System.Threading.Tasks.Task<GetAudioEncoderConfigurationsResponse> retVal = default;
            retVal = this.Channel.GetAudioEncoderConfigurationsAsync(request);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetAudioEncoderConfigurationsResponse> GetAudioEncoderConfigurationsAsync(string ConfigurationToken, string ProfileToken)
        {
            System.Threading.Tasks.Task<GetAudioEncoderConfigurationsResponse> retVal = default;
            GetAudioEncoderConfigurationsRequest inValue = default;
            inValue = new GetAudioEncoderConfigurationsRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.ProfileToken = ProfileToken;
            retVal = ((Media2)(this)).GetAudioEncoderConfigurationsAsync(inValue);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAnalyticsConfigurationsResponse Media2.GetAnalyticsConfigurations(GetAnalyticsConfigurationsRequest request)
        {
            GetAnalyticsConfigurationsResponse retVal = default;
            retVal = this.Channel.GetAnalyticsConfigurations(request);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public VideoAnalyticsConfiguration[] GetAnalyticsConfigurations(string ConfigurationToken, string ProfileToken)
        {
            VideoAnalyticsConfiguration[] retVal = default;
            GetAnalyticsConfigurationsRequest inValue = default;
            inValue = new GetAnalyticsConfigurationsRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.ProfileToken = ProfileToken;
            GetAnalyticsConfigurationsResponse retVal00 = default;
            retVal00 = ((Media2)(this)).GetAnalyticsConfigurations(inValue);
            retVal = retVal00.Configurations;
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetAnalyticsConfigurationsResponse> Media2.GetAnalyticsConfigurationsAsync(GetAnalyticsConfigurationsRequest request)
        {
            System.Threading.Tasks.Task<GetAnalyticsConfigurationsResponse> retVal = default;
            retVal = this.Channel.GetAnalyticsConfigurationsAsync(request);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetAnalyticsConfigurationsResponse> GetAnalyticsConfigurationsAsync(string ConfigurationToken, string ProfileToken)
        {
            System.Threading.Tasks.Task<GetAnalyticsConfigurationsResponse> retVal = default;
            GetAnalyticsConfigurationsRequest inValue = default;
            inValue = new GetAnalyticsConfigurationsRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.ProfileToken = ProfileToken;
            retVal = ((Media2)(this)).GetAnalyticsConfigurationsAsync(inValue);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetMetadataConfigurationsResponse Media2.GetMetadataConfigurations(GetMetadataConfigurationsRequest request)
        {
            GetMetadataConfigurationsResponse retVal = default;
            retVal = this.Channel.GetMetadataConfigurations(request);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MetadataConfiguration[] GetMetadataConfigurations(string ConfigurationToken, string ProfileToken)
        {
            MetadataConfiguration[] retVal = default;
            GetMetadataConfigurationsRequest inValue = default;
            inValue = new GetMetadataConfigurationsRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.ProfileToken = ProfileToken;
            GetMetadataConfigurationsResponse retVal00 = default;
            retVal00 = ((Media2)(this)).GetMetadataConfigurations(inValue);
            retVal = retVal00.Configurations;
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetMetadataConfigurationsResponse> Media2.GetMetadataConfigurationsAsync(GetMetadataConfigurationsRequest request)
        {
            System.Threading.Tasks.Task<GetMetadataConfigurationsResponse> retVal = default;
            retVal = this.Channel.GetMetadataConfigurationsAsync(request);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetMetadataConfigurationsResponse> GetMetadataConfigurationsAsync(string ConfigurationToken, string ProfileToken)
        {
            System.Threading.Tasks.Task<GetMetadataConfigurationsResponse> retVal = default;
            GetMetadataConfigurationsRequest inValue = default;
            inValue = new GetMetadataConfigurationsRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.ProfileToken = ProfileToken;
            retVal = ((Media2)(this)).GetMetadataConfigurationsAsync(inValue);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAudioOutputConfigurationsResponse Media2.GetAudioOutputConfigurations(GetAudioOutputConfigurationsRequest request)
        {
            GetAudioOutputConfigurationsResponse retVal = default;
            retVal = this.Channel.GetAudioOutputConfigurations(request);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AudioOutputConfiguration[] GetAudioOutputConfigurations(string ConfigurationToken, string ProfileToken)
        {
            AudioOutputConfiguration[] retVal = default;
            GetAudioOutputConfigurationsRequest inValue = default;
            inValue = new GetAudioOutputConfigurationsRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.ProfileToken = ProfileToken;
            GetAudioOutputConfigurationsResponse retVal00 = default;
            retVal00 = ((Media2)(this)).GetAudioOutputConfigurations(inValue);
            retVal = retVal00.Configurations;
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetAudioOutputConfigurationsResponse> Media2.GetAudioOutputConfigurationsAsync(GetAudioOutputConfigurationsRequest request)
        {
            System.Threading.Tasks.Task<GetAudioOutputConfigurationsResponse> retVal = default;
            retVal = this.Channel.GetAudioOutputConfigurationsAsync(request);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetAudioOutputConfigurationsResponse> GetAudioOutputConfigurationsAsync(string ConfigurationToken, string ProfileToken)
        {
            System.Threading.Tasks.Task<GetAudioOutputConfigurationsResponse> retVal = default;
            GetAudioOutputConfigurationsRequest inValue = default;
            inValue = new GetAudioOutputConfigurationsRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.ProfileToken = ProfileToken;
            retVal = ((Media2)(this)).GetAudioOutputConfigurationsAsync(inValue);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAudioDecoderConfigurationsResponse Media2.GetAudioDecoderConfigurations(GetAudioDecoderConfigurationsRequest request)
        {
            GetAudioDecoderConfigurationsResponse retVal = default;
            retVal = this.Channel.GetAudioDecoderConfigurations(request);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AudioDecoderConfiguration[] GetAudioDecoderConfigurations(string ConfigurationToken, string ProfileToken)
        {
            AudioDecoderConfiguration[] retVal = default;
            GetAudioDecoderConfigurationsRequest inValue = default;
            inValue = new GetAudioDecoderConfigurationsRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.ProfileToken = ProfileToken;
            GetAudioDecoderConfigurationsResponse retVal00 = default;
            retVal00 = ((Media2)(this)).GetAudioDecoderConfigurations(inValue);
            retVal = retVal00.Configurations;
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetAudioDecoderConfigurationsResponse> Media2.GetAudioDecoderConfigurationsAsync(GetAudioDecoderConfigurationsRequest request)
        {
            System.Threading.Tasks.Task<GetAudioDecoderConfigurationsResponse> retVal = default;
            retVal = this.Channel.GetAudioDecoderConfigurationsAsync(request);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetAudioDecoderConfigurationsResponse> GetAudioDecoderConfigurationsAsync(string ConfigurationToken, string ProfileToken)
        {
            System.Threading.Tasks.Task<GetAudioDecoderConfigurationsResponse> retVal = default;
            GetAudioDecoderConfigurationsRequest inValue = default;
            inValue = new GetAudioDecoderConfigurationsRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.ProfileToken = ProfileToken;
            retVal = ((Media2)(this)).GetAudioDecoderConfigurationsAsync(inValue);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetVideoSourceConfiguration(VideoSourceConfiguration Configuration)
        {
            this.Channel.SetVideoSourceConfiguration(Configuration);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task SetVideoSourceConfigurationAsync(VideoSourceConfiguration Configuration)
        {
            System.Threading.Tasks.Task retVal = default;
            retVal = this.Channel.SetVideoSourceConfigurationAsync(Configuration);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetVideoEncoderConfiguration(VideoEncoder2Configuration Configuration)
        {
            this.Channel.SetVideoEncoderConfiguration(Configuration);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task SetVideoEncoderConfigurationAsync(VideoEncoder2Configuration Configuration)
        {
            System.Threading.Tasks.Task retVal = default;
            retVal = this.Channel.SetVideoEncoderConfigurationAsync(Configuration);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetAudioSourceConfiguration(AudioSourceConfiguration Configuration)
        {
            this.Channel.SetAudioSourceConfiguration(Configuration);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task SetAudioSourceConfigurationAsync(AudioSourceConfiguration Configuration)
        {
            System.Threading.Tasks.Task retVal = default;
            retVal = this.Channel.SetAudioSourceConfigurationAsync(Configuration);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetAudioEncoderConfiguration(AudioEncoder2Configuration Configuration)
        {
            this.Channel.SetAudioEncoderConfiguration(Configuration);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task SetAudioEncoderConfigurationAsync(AudioEncoder2Configuration Configuration)
        {
            System.Threading.Tasks.Task retVal = default;
            retVal = this.Channel.SetAudioEncoderConfigurationAsync(Configuration);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetMetadataConfiguration(MetadataConfiguration Configuration)
        {
            this.Channel.SetMetadataConfiguration(Configuration);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task SetMetadataConfigurationAsync(MetadataConfiguration Configuration)
        {
            System.Threading.Tasks.Task retVal = default;
            retVal = this.Channel.SetMetadataConfigurationAsync(Configuration);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetAudioOutputConfiguration(AudioOutputConfiguration Configuration)
        {
            this.Channel.SetAudioOutputConfiguration(Configuration);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task SetAudioOutputConfigurationAsync(AudioOutputConfiguration Configuration)
        {
            System.Threading.Tasks.Task retVal = default;
            retVal = this.Channel.SetAudioOutputConfigurationAsync(Configuration);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetAudioDecoderConfiguration(AudioDecoderConfiguration Configuration)
        {
            this.Channel.SetAudioDecoderConfiguration(Configuration);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task SetAudioDecoderConfigurationAsync(AudioDecoderConfiguration Configuration)
        {
            System.Threading.Tasks.Task retVal = default;
            retVal = this.Channel.SetAudioDecoderConfigurationAsync(Configuration);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public VideoSourceConfigurationOptions GetVideoSourceConfigurationOptions(string ConfigurationToken, string ProfileToken)
        {
            VideoSourceConfigurationOptions retVal = default;
            retVal = this.Channel.GetVideoSourceConfigurationOptions(ConfigurationToken, ProfileToken);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<VideoSourceConfigurationOptions> GetVideoSourceConfigurationOptionsAsync(string ConfigurationToken, string ProfileToken)
        {
            System.Threading.Tasks.Task<VideoSourceConfigurationOptions> retVal = default;
            retVal = this.Channel.GetVideoSourceConfigurationOptionsAsync(ConfigurationToken, ProfileToken);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetVideoEncoderConfigurationOptionsResponse Media2.GetVideoEncoderConfigurationOptions(GetVideoEncoderConfigurationOptionsRequest request)
        {
            GetVideoEncoderConfigurationOptionsResponse retVal = default;
            retVal = this.Channel.GetVideoEncoderConfigurationOptions(request);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public VideoEncoder2ConfigurationOptions[] GetVideoEncoderConfigurationOptions(string ConfigurationToken, string ProfileToken)
        {
            VideoEncoder2ConfigurationOptions[] retVal = default;
            GetVideoEncoderConfigurationOptionsRequest inValue = default;
            inValue = new GetVideoEncoderConfigurationOptionsRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.ProfileToken = ProfileToken;
            GetVideoEncoderConfigurationOptionsResponse retVal00 = default;
            retVal00 = ((Media2)(this)).GetVideoEncoderConfigurationOptions(inValue);
            retVal = retVal00.Options;
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetVideoEncoderConfigurationOptionsResponse> Media2.GetVideoEncoderConfigurationOptionsAsync(GetVideoEncoderConfigurationOptionsRequest request)
        {
            System.Threading.Tasks.Task<GetVideoEncoderConfigurationOptionsResponse> retVal = default;
            retVal = this.Channel.GetVideoEncoderConfigurationOptionsAsync(request);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetVideoEncoderConfigurationOptionsResponse> GetVideoEncoderConfigurationOptionsAsync(string ConfigurationToken, string ProfileToken)
        {
            System.Threading.Tasks.Task<GetVideoEncoderConfigurationOptionsResponse> retVal = default;
            GetVideoEncoderConfigurationOptionsRequest inValue = default;
            inValue = new GetVideoEncoderConfigurationOptionsRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.ProfileToken = ProfileToken;
            retVal = ((Media2)(this)).GetVideoEncoderConfigurationOptionsAsync(inValue);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AudioSourceConfigurationOptions GetAudioSourceConfigurationOptions(string ConfigurationToken, string ProfileToken)
        {
            AudioSourceConfigurationOptions retVal = default;
            retVal = this.Channel.GetAudioSourceConfigurationOptions(ConfigurationToken, ProfileToken);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<AudioSourceConfigurationOptions> GetAudioSourceConfigurationOptionsAsync(string ConfigurationToken, string ProfileToken)
        {
            System.Threading.Tasks.Task<AudioSourceConfigurationOptions> retVal = default;
            retVal = this.Channel.GetAudioSourceConfigurationOptionsAsync(ConfigurationToken, ProfileToken);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAudioEncoderConfigurationOptionsResponse Media2.GetAudioEncoderConfigurationOptions(GetAudioEncoderConfigurationOptionsRequest request)
        {
            GetAudioEncoderConfigurationOptionsResponse retVal = default;
            retVal = this.Channel.GetAudioEncoderConfigurationOptions(request);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AudioEncoder2ConfigurationOptions[] GetAudioEncoderConfigurationOptions(string ConfigurationToken, string ProfileToken)
        {
            AudioEncoder2ConfigurationOptions[] retVal = default;
            GetAudioEncoderConfigurationOptionsRequest inValue = default;
            inValue = new GetAudioEncoderConfigurationOptionsRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.ProfileToken = ProfileToken;
            GetAudioEncoderConfigurationOptionsResponse retVal00 = default;
            retVal00 = ((Media2)(this)).GetAudioEncoderConfigurationOptions(inValue);
            retVal = retVal00.Options;
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetAudioEncoderConfigurationOptionsResponse> Media2.GetAudioEncoderConfigurationOptionsAsync(GetAudioEncoderConfigurationOptionsRequest request)
        {
            System.Threading.Tasks.Task<GetAudioEncoderConfigurationOptionsResponse> retVal = default;
            retVal = this.Channel.GetAudioEncoderConfigurationOptionsAsync(request);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetAudioEncoderConfigurationOptionsResponse> GetAudioEncoderConfigurationOptionsAsync(string ConfigurationToken, string ProfileToken)
        {
            System.Threading.Tasks.Task<GetAudioEncoderConfigurationOptionsResponse> retVal = default;
            GetAudioEncoderConfigurationOptionsRequest inValue = default;
            inValue = new GetAudioEncoderConfigurationOptionsRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.ProfileToken = ProfileToken;
            retVal = ((Media2)(this)).GetAudioEncoderConfigurationOptionsAsync(inValue);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MetadataConfigurationOptions GetMetadataConfigurationOptions(string ConfigurationToken, string ProfileToken)
        {
            MetadataConfigurationOptions retVal = default;
            retVal = this.Channel.GetMetadataConfigurationOptions(ConfigurationToken, ProfileToken);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<MetadataConfigurationOptions> GetMetadataConfigurationOptionsAsync(string ConfigurationToken, string ProfileToken)
        {
            System.Threading.Tasks.Task<MetadataConfigurationOptions> retVal = default;
            retVal = this.Channel.GetMetadataConfigurationOptionsAsync(ConfigurationToken, ProfileToken);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AudioOutputConfigurationOptions GetAudioOutputConfigurationOptions(string ConfigurationToken, string ProfileToken)
        {
            AudioOutputConfigurationOptions retVal = default;
            retVal = this.Channel.GetAudioOutputConfigurationOptions(ConfigurationToken, ProfileToken);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<AudioOutputConfigurationOptions> GetAudioOutputConfigurationOptionsAsync(string ConfigurationToken, string ProfileToken)
        {
            System.Threading.Tasks.Task<AudioOutputConfigurationOptions> retVal = default;
            retVal = this.Channel.GetAudioOutputConfigurationOptionsAsync(ConfigurationToken, ProfileToken);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAudioDecoderConfigurationOptionsResponse Media2.GetAudioDecoderConfigurationOptions(GetAudioDecoderConfigurationOptionsRequest request)
        {
            GetAudioDecoderConfigurationOptionsResponse retVal = default;
            retVal = this.Channel.GetAudioDecoderConfigurationOptions(request);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AudioEncoder2ConfigurationOptions[] GetAudioDecoderConfigurationOptions(string ConfigurationToken, string ProfileToken)
        {
            AudioEncoder2ConfigurationOptions[] retVal = default;
            GetAudioDecoderConfigurationOptionsRequest inValue = default;
            inValue = new GetAudioDecoderConfigurationOptionsRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.ProfileToken = ProfileToken;
            GetAudioDecoderConfigurationOptionsResponse retVal00 = default;
            retVal00 = ((Media2)(this)).GetAudioDecoderConfigurationOptions(inValue);
            retVal = retVal00.Options;
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetAudioDecoderConfigurationOptionsResponse> Media2.GetAudioDecoderConfigurationOptionsAsync(GetAudioDecoderConfigurationOptionsRequest request)
        {
            System.Threading.Tasks.Task<GetAudioDecoderConfigurationOptionsResponse> retVal = default;
            retVal = this.Channel.GetAudioDecoderConfigurationOptionsAsync(request);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetAudioDecoderConfigurationOptionsResponse> GetAudioDecoderConfigurationOptionsAsync(string ConfigurationToken, string ProfileToken)
        {
            System.Threading.Tasks.Task<GetAudioDecoderConfigurationOptionsResponse> retVal = default;
            GetAudioDecoderConfigurationOptionsRequest inValue = default;
            inValue = new GetAudioDecoderConfigurationOptionsRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.ProfileToken = ProfileToken;
            retVal = ((Media2)(this)).GetAudioDecoderConfigurationOptionsAsync(inValue);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EncoderInstanceInfo GetVideoEncoderInstances(string ConfigurationToken)
        {
            EncoderInstanceInfo retVal = default;
            retVal = this.Channel.GetVideoEncoderInstances(ConfigurationToken);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<EncoderInstanceInfo> GetVideoEncoderInstancesAsync(string ConfigurationToken)
        {
            System.Threading.Tasks.Task<EncoderInstanceInfo> retVal = default;
            retVal = this.Channel.GetVideoEncoderInstancesAsync(ConfigurationToken);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetStreamUriResponse Media2.GetStreamUri(GetStreamUriRequest request)
        {
            GetStreamUriResponse retVal = default;
            retVal = this.Channel.GetStreamUri(request);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetStreamUri(string Protocol, string ProfileToken)
        {
            string retVal = default;
            GetStreamUriRequest inValue = default;
            inValue = new GetStreamUriRequest();
            inValue.Protocol = Protocol;
            inValue.ProfileToken = ProfileToken;
            GetStreamUriResponse retVal00 = default;
            retVal00 = ((Media2)(this)).GetStreamUri(inValue);
            retVal = retVal00.Uri;
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetStreamUriResponse> Media2.GetStreamUriAsync(GetStreamUriRequest request)
        {
            System.Threading.Tasks.Task<GetStreamUriResponse> retVal = default;
            retVal = this.Channel.GetStreamUriAsync(request);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetStreamUriResponse> GetStreamUriAsync(string Protocol, string ProfileToken)
        {
            System.Threading.Tasks.Task<GetStreamUriResponse> retVal = default;
            GetStreamUriRequest inValue = default;
            inValue = new GetStreamUriRequest();
            inValue.Protocol = Protocol;
            inValue.ProfileToken = ProfileToken;
            retVal = ((Media2)(this)).GetStreamUriAsync(inValue);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void StartMulticastStreaming(string ProfileToken)
        {
            this.Channel.StartMulticastStreaming(ProfileToken);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task StartMulticastStreamingAsync(string ProfileToken)
        {
            System.Threading.Tasks.Task retVal = default;
            retVal = this.Channel.StartMulticastStreamingAsync(ProfileToken);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void StopMulticastStreaming(string ProfileToken)
        {
            this.Channel.StopMulticastStreaming(ProfileToken);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task StopMulticastStreamingAsync(string ProfileToken)
        {
            System.Threading.Tasks.Task retVal = default;
            retVal = this.Channel.StopMulticastStreamingAsync(ProfileToken);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetSynchronizationPoint(string ProfileToken)
        {
            this.Channel.SetSynchronizationPoint(ProfileToken);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task SetSynchronizationPointAsync(string ProfileToken)
        {
            System.Threading.Tasks.Task retVal = default;
            retVal = this.Channel.SetSynchronizationPointAsync(ProfileToken);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSnapshotUriResponse Media2.GetSnapshotUri(GetSnapshotUriRequest request)
        {
            GetSnapshotUriResponse retVal = default;
            retVal = this.Channel.GetSnapshotUri(request);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetSnapshotUri(string ProfileToken)
        {
            string retVal = default;
            GetSnapshotUriRequest inValue = default;
            inValue = new GetSnapshotUriRequest();
            inValue.ProfileToken = ProfileToken;
            GetSnapshotUriResponse retVal00 = default;
            retVal00 = ((Media2)(this)).GetSnapshotUri(inValue);
            retVal = retVal00.Uri;
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetSnapshotUriResponse> Media2.GetSnapshotUriAsync(GetSnapshotUriRequest request)
        {
            System.Threading.Tasks.Task<GetSnapshotUriResponse> retVal = default;
            retVal = this.Channel.GetSnapshotUriAsync(request);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetSnapshotUriResponse> GetSnapshotUriAsync(string ProfileToken)
        {
            System.Threading.Tasks.Task<GetSnapshotUriResponse> retVal = default;
            GetSnapshotUriRequest inValue = default;
            inValue = new GetSnapshotUriRequest();
            inValue.ProfileToken = ProfileToken;
            retVal = ((Media2)(this)).GetSnapshotUriAsync(inValue);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetVideoSourceModesResponse Media2.GetVideoSourceModes(GetVideoSourceModesRequest request)
        {
            GetVideoSourceModesResponse retVal = default;
            retVal = this.Channel.GetVideoSourceModes(request);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public VideoSourceMode[] GetVideoSourceModes(string VideoSourceToken)
        {
            VideoSourceMode[] retVal = default;
            GetVideoSourceModesRequest inValue = default;
            inValue = new GetVideoSourceModesRequest();
            inValue.VideoSourceToken = VideoSourceToken;
            GetVideoSourceModesResponse retVal00 = default;
            retVal00 = ((Media2)(this)).GetVideoSourceModes(inValue);
            retVal = retVal00.VideoSourceModes;
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetVideoSourceModesResponse> Media2.GetVideoSourceModesAsync(GetVideoSourceModesRequest request)
        {
            System.Threading.Tasks.Task<GetVideoSourceModesResponse> retVal = default;
            retVal = this.Channel.GetVideoSourceModesAsync(request);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetVideoSourceModesResponse> GetVideoSourceModesAsync(string VideoSourceToken)
        {
            System.Threading.Tasks.Task<GetVideoSourceModesResponse> retVal = default;
            GetVideoSourceModesRequest inValue = default;
            inValue = new GetVideoSourceModesRequest();
            inValue.VideoSourceToken = VideoSourceToken;
            retVal = ((Media2)(this)).GetVideoSourceModesAsync(inValue);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool SetVideoSourceMode(string VideoSourceToken, string VideoSourceModeToken)
        {
            bool retVal = default;
            retVal = this.Channel.SetVideoSourceMode(VideoSourceToken, VideoSourceModeToken);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<bool> SetVideoSourceModeAsync(string VideoSourceToken, string VideoSourceModeToken)
        {
            System.Threading.Tasks.Task<bool> retVal = default;
            retVal = this.Channel.SetVideoSourceModeAsync(VideoSourceToken, VideoSourceModeToken);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetOSDsResponse Media2.GetOSDs(GetOSDsRequest request)
        {
            GetOSDsResponse retVal = default;
            retVal = this.Channel.GetOSDs(request);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public OSDConfiguration[] GetOSDs(string OSDToken, string ConfigurationToken)
        {
            OSDConfiguration[] retVal = default;
            GetOSDsRequest inValue = default;
            inValue = new GetOSDsRequest();
            inValue.OSDToken = OSDToken;
            inValue.ConfigurationToken = ConfigurationToken;
            GetOSDsResponse retVal00 = default;
            retVal00 = ((Media2)(this)).GetOSDs(inValue);
            retVal = retVal00.OSDs;
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetOSDsResponse> Media2.GetOSDsAsync(GetOSDsRequest request)
        {
            System.Threading.Tasks.Task<GetOSDsResponse> retVal = default;
            retVal = this.Channel.GetOSDsAsync(request);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetOSDsResponse> GetOSDsAsync(string OSDToken, string ConfigurationToken)
        {
            System.Threading.Tasks.Task<GetOSDsResponse> retVal = default;
            GetOSDsRequest inValue = default;
            inValue = new GetOSDsRequest();
            inValue.OSDToken = OSDToken;
            inValue.ConfigurationToken = ConfigurationToken;
            retVal = ((Media2)(this)).GetOSDsAsync(inValue);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public OSDConfigurationOptions GetOSDOptions(string ConfigurationToken)
        {
            OSDConfigurationOptions retVal = default;
            retVal = this.Channel.GetOSDOptions(ConfigurationToken);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<OSDConfigurationOptions> GetOSDOptionsAsync(string ConfigurationToken)
        {
            System.Threading.Tasks.Task<OSDConfigurationOptions> retVal = default;
            retVal = this.Channel.GetOSDOptionsAsync(ConfigurationToken);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetOSD(OSDConfiguration OSD)
        {
            this.Channel.SetOSD(OSD);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task SetOSDAsync(OSDConfiguration OSD)
        {
            System.Threading.Tasks.Task retVal = default;
            retVal = this.Channel.SetOSDAsync(OSD);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string CreateOSD(OSDConfiguration OSD)
        {
            string retVal = default;
            retVal = this.Channel.CreateOSD(OSD);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<string> CreateOSDAsync(OSDConfiguration OSD)
        {
            System.Threading.Tasks.Task<string> retVal = default;
            retVal = this.Channel.CreateOSDAsync(OSD);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DeleteOSD(string OSDToken)
        {
            this.Channel.DeleteOSD(OSDToken);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task DeleteOSDAsync(string OSDToken)
        {
            System.Threading.Tasks.Task retVal = default;
            retVal = this.Channel.DeleteOSDAsync(OSDToken);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetMasksResponse Media2.GetMasks(GetMasksRequest request)
        {
            GetMasksResponse retVal = default;
            retVal = this.Channel.GetMasks(request);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Mask[] GetMasks(string Token, string ConfigurationToken)
        {
            Mask[] retVal = default;
            GetMasksRequest inValue = default;
            inValue = new GetMasksRequest();
            inValue.Token = Token;
            inValue.ConfigurationToken = ConfigurationToken;
            GetMasksResponse retVal00 = default;
            retVal00 = ((Media2)(this)).GetMasks(inValue);
            retVal = retVal00.Masks;
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetMasksResponse> Media2.GetMasksAsync(GetMasksRequest request)
        {
            System.Threading.Tasks.Task<GetMasksResponse> retVal = default;
            retVal = this.Channel.GetMasksAsync(request);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetMasksResponse> GetMasksAsync(string Token, string ConfigurationToken)
        {
            System.Threading.Tasks.Task<GetMasksResponse> retVal = default;
            GetMasksRequest inValue = default;
            inValue = new GetMasksRequest();
            inValue.Token = Token;
            inValue.ConfigurationToken = ConfigurationToken;
            retVal = ((Media2)(this)).GetMasksAsync(inValue);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MaskOptions GetMaskOptions(string ConfigurationToken)
        {
            MaskOptions retVal = default;
            retVal = this.Channel.GetMaskOptions(ConfigurationToken);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<MaskOptions> GetMaskOptionsAsync(string ConfigurationToken)
        {
            System.Threading.Tasks.Task<MaskOptions> retVal = default;
            retVal = this.Channel.GetMaskOptionsAsync(ConfigurationToken);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetMask(Mask Mask)
        {
            this.Channel.SetMask(Mask);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task SetMaskAsync(Mask Mask)
        {
            System.Threading.Tasks.Task retVal = default;
            retVal = this.Channel.SetMaskAsync(Mask);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string CreateMask(Mask Mask)
        {
            string retVal = default;
            retVal = this.Channel.CreateMask(Mask);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<string> CreateMaskAsync(Mask Mask)
        {
            System.Threading.Tasks.Task<string> retVal = default;
            retVal = this.Channel.CreateMaskAsync(Mask);
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DeleteMask(string Token)
        {
            this.Channel.DeleteMask(Token);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task DeleteMaskAsync(string Token)
        {
            System.Threading.Tasks.Task retVal = default;
            retVal = this.Channel.DeleteMaskAsync(Token);
            return retVal;
        }
    }
}
