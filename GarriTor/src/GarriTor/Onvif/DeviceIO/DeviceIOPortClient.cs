namespace GarriTor.Onvif.DeviceIO
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DeviceIOPortClient : System.ServiceModel.ClientBase<DeviceIOPort>, DeviceIOPort
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DeviceIOPortClient()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DeviceIOPortClient(string endpointConfigurationName) :
                base(endpointConfigurationName)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DeviceIOPortClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DeviceIOPortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DeviceIOPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Capabilities1 GetServiceCapabilities()
        {
            return base.Channel.GetServiceCapabilities();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<Capabilities1> GetServiceCapabilitiesAsync()
        {
            return base.Channel.GetServiceCapabilitiesAsync();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetRelayOutputOptionsResponse DeviceIOPort.GetRelayOutputOptions(GetRelayOutputOptionsRequest request)
        {
            return base.Channel.GetRelayOutputOptions(request);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RelayOutputOptions[] GetRelayOutputOptions(string RelayOutputToken)
        {
            GetRelayOutputOptionsRequest inValue = new GetRelayOutputOptionsRequest();
            inValue.RelayOutputToken = RelayOutputToken;
            GetRelayOutputOptionsResponse retVal = ((DeviceIOPort)(this)).GetRelayOutputOptions(inValue);
            return retVal.RelayOutputOptions;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetRelayOutputOptionsResponse> DeviceIOPort.GetRelayOutputOptionsAsync(GetRelayOutputOptionsRequest request)
        {
            return base.Channel.GetRelayOutputOptionsAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetRelayOutputOptionsResponse> GetRelayOutputOptionsAsync(string RelayOutputToken)
        {
            GetRelayOutputOptionsRequest inValue = new GetRelayOutputOptionsRequest();
            inValue.RelayOutputToken = RelayOutputToken;
            return ((DeviceIOPort)(this)).GetRelayOutputOptionsAsync(inValue);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAudioSourcesResponse DeviceIOPort.GetAudioSources(GetAudioSourcesRequest request)
        {
            return base.Channel.GetAudioSources(request);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string[] GetAudioSources()
        {
            GetAudioSourcesRequest inValue = new GetAudioSourcesRequest();
            GetAudioSourcesResponse retVal = ((DeviceIOPort)(this)).GetAudioSources(inValue);
            return retVal.Token;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetAudioSourcesResponse> DeviceIOPort.GetAudioSourcesAsync(GetAudioSourcesRequest request)
        {
            return base.Channel.GetAudioSourcesAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetAudioSourcesResponse> GetAudioSourcesAsync()
        {
            GetAudioSourcesRequest inValue = new GetAudioSourcesRequest();
            return ((DeviceIOPort)(this)).GetAudioSourcesAsync(inValue);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAudioOutputsResponse DeviceIOPort.GetAudioOutputs(GetAudioOutputsRequest request)
        {
            return base.Channel.GetAudioOutputs(request);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string[] GetAudioOutputs()
        {
            GetAudioOutputsRequest inValue = new GetAudioOutputsRequest();
            GetAudioOutputsResponse retVal = ((DeviceIOPort)(this)).GetAudioOutputs(inValue);
            return retVal.Token;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetAudioOutputsResponse> DeviceIOPort.GetAudioOutputsAsync(GetAudioOutputsRequest request)
        {
            return base.Channel.GetAudioOutputsAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetAudioOutputsResponse> GetAudioOutputsAsync()
        {
            GetAudioOutputsRequest inValue = new GetAudioOutputsRequest();
            return ((DeviceIOPort)(this)).GetAudioOutputsAsync(inValue);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetVideoSourcesResponse DeviceIOPort.GetVideoSources(GetVideoSourcesRequest request)
        {
            return base.Channel.GetVideoSources(request);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string[] GetVideoSources()
        {
            GetVideoSourcesRequest inValue = new GetVideoSourcesRequest();
            GetVideoSourcesResponse retVal = ((DeviceIOPort)(this)).GetVideoSources(inValue);
            return retVal.Token;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetVideoSourcesResponse> DeviceIOPort.GetVideoSourcesAsync(GetVideoSourcesRequest request)
        {
            return base.Channel.GetVideoSourcesAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetVideoSourcesResponse> GetVideoSourcesAsync()
        {
            GetVideoSourcesRequest inValue = new GetVideoSourcesRequest();
            return ((DeviceIOPort)(this)).GetVideoSourcesAsync(inValue);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetVideoOutputsResponse DeviceIOPort.GetVideoOutputs(GetVideoOutputsRequest request)
        {
            return base.Channel.GetVideoOutputs(request);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public VideoOutput[] GetVideoOutputs()
        {
            GetVideoOutputsRequest inValue = new GetVideoOutputsRequest();
            GetVideoOutputsResponse retVal = ((DeviceIOPort)(this)).GetVideoOutputs(inValue);
            return retVal.VideoOutputs;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetVideoOutputsResponse> DeviceIOPort.GetVideoOutputsAsync(GetVideoOutputsRequest request)
        {
            return base.Channel.GetVideoOutputsAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetVideoOutputsResponse> GetVideoOutputsAsync()
        {
            GetVideoOutputsRequest inValue = new GetVideoOutputsRequest();
            return ((DeviceIOPort)(this)).GetVideoOutputsAsync(inValue);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetVideoSourceConfigurationResponse DeviceIOPort.GetVideoSourceConfiguration(GetVideoSourceConfigurationRequest request)
        {
            return base.Channel.GetVideoSourceConfiguration(request);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public VideoSourceConfiguration GetVideoSourceConfiguration(string VideoSourceToken, ref System.Xml.XmlElement[] Any)
        {
            GetVideoSourceConfigurationRequest inValue = new GetVideoSourceConfigurationRequest();
            inValue.VideoSourceToken = VideoSourceToken;
            inValue.Any = Any;
            GetVideoSourceConfigurationResponse retVal = ((DeviceIOPort)(this)).GetVideoSourceConfiguration(inValue);
            Any = retVal.Any;
            return retVal.VideoSourceConfiguration;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetVideoSourceConfigurationResponse> GetVideoSourceConfigurationAsync(GetVideoSourceConfigurationRequest request)
        {
            return base.Channel.GetVideoSourceConfigurationAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetVideoOutputConfigurationResponse DeviceIOPort.GetVideoOutputConfiguration(GetVideoOutputConfigurationRequest request)
        {
            return base.Channel.GetVideoOutputConfiguration(request);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public VideoOutputConfiguration GetVideoOutputConfiguration(string VideoOutputToken, ref System.Xml.XmlElement[] Any)
        {
            GetVideoOutputConfigurationRequest inValue = new GetVideoOutputConfigurationRequest();
            inValue.VideoOutputToken = VideoOutputToken;
            inValue.Any = Any;
            GetVideoOutputConfigurationResponse retVal = ((DeviceIOPort)(this)).GetVideoOutputConfiguration(inValue);
            Any = retVal.Any;
            return retVal.VideoOutputConfiguration;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetVideoOutputConfigurationResponse> GetVideoOutputConfigurationAsync(GetVideoOutputConfigurationRequest request)
        {
            return base.Channel.GetVideoOutputConfigurationAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAudioSourceConfigurationResponse DeviceIOPort.GetAudioSourceConfiguration(GetAudioSourceConfigurationRequest request)
        {
            return base.Channel.GetAudioSourceConfiguration(request);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AudioSourceConfiguration GetAudioSourceConfiguration(string AudioSourceToken, ref System.Xml.XmlElement[] Any)
        {
            GetAudioSourceConfigurationRequest inValue = new GetAudioSourceConfigurationRequest();
            inValue.AudioSourceToken = AudioSourceToken;
            inValue.Any = Any;
            GetAudioSourceConfigurationResponse retVal = ((DeviceIOPort)(this)).GetAudioSourceConfiguration(inValue);
            Any = retVal.Any;
            return retVal.AudioSourceConfiguration;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetAudioSourceConfigurationResponse> GetAudioSourceConfigurationAsync(GetAudioSourceConfigurationRequest request)
        {
            return base.Channel.GetAudioSourceConfigurationAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAudioOutputConfigurationResponse DeviceIOPort.GetAudioOutputConfiguration(GetAudioOutputConfigurationRequest request)
        {
            return base.Channel.GetAudioOutputConfiguration(request);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AudioOutputConfiguration GetAudioOutputConfiguration(string AudioOutputToken, ref System.Xml.XmlElement[] Any)
        {
            GetAudioOutputConfigurationRequest inValue = new GetAudioOutputConfigurationRequest();
            inValue.AudioOutputToken = AudioOutputToken;
            inValue.Any = Any;
            GetAudioOutputConfigurationResponse retVal = ((DeviceIOPort)(this)).GetAudioOutputConfiguration(inValue);
            Any = retVal.Any;
            return retVal.AudioOutputConfiguration;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetAudioOutputConfigurationResponse> GetAudioOutputConfigurationAsync(GetAudioOutputConfigurationRequest request)
        {
            return base.Channel.GetAudioOutputConfigurationAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetVideoSourceConfigurationResponse DeviceIOPort.SetVideoSourceConfiguration(SetVideoSourceConfigurationRequest request)
        {
            return base.Channel.SetVideoSourceConfiguration(request);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetVideoSourceConfiguration(VideoSourceConfiguration Configuration, bool ForcePersistence, ref System.Xml.XmlElement[] Any)
        {
            SetVideoSourceConfigurationRequest inValue = new SetVideoSourceConfigurationRequest();
            inValue.Configuration = Configuration;
            inValue.ForcePersistence = ForcePersistence;
            inValue.Any = Any;
            SetVideoSourceConfigurationResponse retVal = ((DeviceIOPort)(this)).SetVideoSourceConfiguration(inValue);
            Any = retVal.Any;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<SetVideoSourceConfigurationResponse> SetVideoSourceConfigurationAsync(SetVideoSourceConfigurationRequest request)
        {
            return base.Channel.SetVideoSourceConfigurationAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetVideoOutputConfigurationResponse DeviceIOPort.SetVideoOutputConfiguration(SetVideoOutputConfigurationRequest request)
        {
            return base.Channel.SetVideoOutputConfiguration(request);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetVideoOutputConfiguration(VideoOutputConfiguration Configuration, bool ForcePersistence, ref System.Xml.XmlElement[] Any)
        {
            SetVideoOutputConfigurationRequest inValue = new SetVideoOutputConfigurationRequest();
            inValue.Configuration = Configuration;
            inValue.ForcePersistence = ForcePersistence;
            inValue.Any = Any;
            SetVideoOutputConfigurationResponse retVal = ((DeviceIOPort)(this)).SetVideoOutputConfiguration(inValue);
            Any = retVal.Any;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<SetVideoOutputConfigurationResponse> SetVideoOutputConfigurationAsync(SetVideoOutputConfigurationRequest request)
        {
            return base.Channel.SetVideoOutputConfigurationAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetAudioSourceConfigurationResponse DeviceIOPort.SetAudioSourceConfiguration(SetAudioSourceConfigurationRequest request)
        {
            return base.Channel.SetAudioSourceConfiguration(request);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetAudioSourceConfiguration(AudioSourceConfiguration Configuration, bool ForcePersistence, ref System.Xml.XmlElement[] Any)
        {
            SetAudioSourceConfigurationRequest inValue = new SetAudioSourceConfigurationRequest();
            inValue.Configuration = Configuration;
            inValue.ForcePersistence = ForcePersistence;
            inValue.Any = Any;
            SetAudioSourceConfigurationResponse retVal = ((DeviceIOPort)(this)).SetAudioSourceConfiguration(inValue);
            Any = retVal.Any;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<SetAudioSourceConfigurationResponse> SetAudioSourceConfigurationAsync(SetAudioSourceConfigurationRequest request)
        {
            return base.Channel.SetAudioSourceConfigurationAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetAudioOutputConfigurationResponse DeviceIOPort.SetAudioOutputConfiguration(SetAudioOutputConfigurationRequest request)
        {
            return base.Channel.SetAudioOutputConfiguration(request);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetAudioOutputConfiguration(AudioOutputConfiguration Configuration, bool ForcePersistence, ref System.Xml.XmlElement[] Any)
        {
            SetAudioOutputConfigurationRequest inValue = new SetAudioOutputConfigurationRequest();
            inValue.Configuration = Configuration;
            inValue.ForcePersistence = ForcePersistence;
            inValue.Any = Any;
            SetAudioOutputConfigurationResponse retVal = ((DeviceIOPort)(this)).SetAudioOutputConfiguration(inValue);
            Any = retVal.Any;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<SetAudioOutputConfigurationResponse> SetAudioOutputConfigurationAsync(SetAudioOutputConfigurationRequest request)
        {
            return base.Channel.SetAudioOutputConfigurationAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetVideoSourceConfigurationOptionsResponse DeviceIOPort.GetVideoSourceConfigurationOptions(GetVideoSourceConfigurationOptionsRequest request)
        {
            return base.Channel.GetVideoSourceConfigurationOptions(request);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public VideoSourceConfigurationOptions GetVideoSourceConfigurationOptions(string VideoSourceToken, ref System.Xml.XmlElement[] Any)
        {
            GetVideoSourceConfigurationOptionsRequest inValue = new GetVideoSourceConfigurationOptionsRequest();
            inValue.VideoSourceToken = VideoSourceToken;
            inValue.Any = Any;
            GetVideoSourceConfigurationOptionsResponse retVal = ((DeviceIOPort)(this)).GetVideoSourceConfigurationOptions(inValue);
            Any = retVal.Any;
            return retVal.VideoSourceConfigurationOptions;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetVideoSourceConfigurationOptionsResponse> GetVideoSourceConfigurationOptionsAsync(GetVideoSourceConfigurationOptionsRequest request)
        {
            return base.Channel.GetVideoSourceConfigurationOptionsAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetVideoOutputConfigurationOptionsResponse DeviceIOPort.GetVideoOutputConfigurationOptions(GetVideoOutputConfigurationOptionsRequest request)
        {
            return base.Channel.GetVideoOutputConfigurationOptions(request);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public VideoOutputConfigurationOptions GetVideoOutputConfigurationOptions(string VideoOutputToken, ref System.Xml.XmlElement[] Any)
        {
            GetVideoOutputConfigurationOptionsRequest inValue = new GetVideoOutputConfigurationOptionsRequest();
            inValue.VideoOutputToken = VideoOutputToken;
            inValue.Any = Any;
            GetVideoOutputConfigurationOptionsResponse retVal = ((DeviceIOPort)(this)).GetVideoOutputConfigurationOptions(inValue);
            Any = retVal.Any;
            return retVal.VideoOutputConfigurationOptions;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetVideoOutputConfigurationOptionsResponse> GetVideoOutputConfigurationOptionsAsync(GetVideoOutputConfigurationOptionsRequest request)
        {
            return base.Channel.GetVideoOutputConfigurationOptionsAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAudioSourceConfigurationOptionsResponse DeviceIOPort.GetAudioSourceConfigurationOptions(GetAudioSourceConfigurationOptionsRequest request)
        {
            return base.Channel.GetAudioSourceConfigurationOptions(request);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AudioSourceConfigurationOptions GetAudioSourceConfigurationOptions(string AudioSourceToken, ref System.Xml.XmlElement[] Any)
        {
            GetAudioSourceConfigurationOptionsRequest inValue = new GetAudioSourceConfigurationOptionsRequest();
            inValue.AudioSourceToken = AudioSourceToken;
            inValue.Any = Any;
            GetAudioSourceConfigurationOptionsResponse retVal = ((DeviceIOPort)(this)).GetAudioSourceConfigurationOptions(inValue);
            Any = retVal.Any;
            return retVal.AudioSourceOptions;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetAudioSourceConfigurationOptionsResponse> GetAudioSourceConfigurationOptionsAsync(GetAudioSourceConfigurationOptionsRequest request)
        {
            return base.Channel.GetAudioSourceConfigurationOptionsAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAudioOutputConfigurationOptionsResponse DeviceIOPort.GetAudioOutputConfigurationOptions(GetAudioOutputConfigurationOptionsRequest request)
        {
            return base.Channel.GetAudioOutputConfigurationOptions(request);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AudioOutputConfigurationOptions GetAudioOutputConfigurationOptions(string AudioOutputToken, ref System.Xml.XmlElement[] Any)
        {
            GetAudioOutputConfigurationOptionsRequest inValue = new GetAudioOutputConfigurationOptionsRequest();
            inValue.AudioOutputToken = AudioOutputToken;
            inValue.Any = Any;
            GetAudioOutputConfigurationOptionsResponse retVal = ((DeviceIOPort)(this)).GetAudioOutputConfigurationOptions(inValue);
            Any = retVal.Any;
            return retVal.AudioOutputOptions;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetAudioOutputConfigurationOptionsResponse> GetAudioOutputConfigurationOptionsAsync(GetAudioOutputConfigurationOptionsRequest request)
        {
            return base.Channel.GetAudioOutputConfigurationOptionsAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetRelayOutputsResponse1 DeviceIOPort.GetRelayOutputs(GetRelayOutputsRequest1 request)
        {
            return base.Channel.GetRelayOutputs(request);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RelayOutput[] GetRelayOutputs()
        {
            GetRelayOutputsRequest1 inValue = new GetRelayOutputsRequest1();
            GetRelayOutputsResponse1 retVal = ((DeviceIOPort)(this)).GetRelayOutputs(inValue);
            return retVal.RelayOutputs;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetRelayOutputsResponse1> DeviceIOPort.GetRelayOutputsAsync(GetRelayOutputsRequest1 request)
        {
            return base.Channel.GetRelayOutputsAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetRelayOutputsResponse1> GetRelayOutputsAsync()
        {
            GetRelayOutputsRequest1 inValue = new GetRelayOutputsRequest1();
            return ((DeviceIOPort)(this)).GetRelayOutputsAsync(inValue);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetRelayOutputSettings(RelayOutput RelayOutput)
        {
            base.Channel.SetRelayOutputSettings(RelayOutput);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task SetRelayOutputSettingsAsync(RelayOutput RelayOutput)
        {
            return base.Channel.SetRelayOutputSettingsAsync(RelayOutput);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetRelayOutputStateResponse DeviceIOPort.SetRelayOutputState(SetRelayOutputStateRequest request)
        {
            return base.Channel.SetRelayOutputState(request);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetRelayOutputState(string RelayOutputToken, RelayLogicalState LogicalState)
        {
            SetRelayOutputStateRequest inValue = new SetRelayOutputStateRequest();
            inValue.RelayOutputToken = RelayOutputToken;
            inValue.LogicalState = LogicalState;
            ((DeviceIOPort)(this)).SetRelayOutputState(inValue);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SetRelayOutputStateResponse> DeviceIOPort.SetRelayOutputStateAsync(SetRelayOutputStateRequest request)
        {
            return base.Channel.SetRelayOutputStateAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<SetRelayOutputStateResponse> SetRelayOutputStateAsync(string RelayOutputToken, RelayLogicalState LogicalState)
        {
            SetRelayOutputStateRequest inValue = new SetRelayOutputStateRequest();
            inValue.RelayOutputToken = RelayOutputToken;
            inValue.LogicalState = LogicalState;
            return ((DeviceIOPort)(this)).SetRelayOutputStateAsync(inValue);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDigitalInputsResponse DeviceIOPort.GetDigitalInputs(GetDigitalInputsRequest request)
        {
            return base.Channel.GetDigitalInputs(request);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DigitalInput[] GetDigitalInputs()
        {
            GetDigitalInputsRequest inValue = new GetDigitalInputsRequest();
            GetDigitalInputsResponse retVal = ((DeviceIOPort)(this)).GetDigitalInputs(inValue);
            return retVal.DigitalInputs;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetDigitalInputsResponse> DeviceIOPort.GetDigitalInputsAsync(GetDigitalInputsRequest request)
        {
            return base.Channel.GetDigitalInputsAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetDigitalInputsResponse> GetDigitalInputsAsync()
        {
            GetDigitalInputsRequest inValue = new GetDigitalInputsRequest();
            return ((DeviceIOPort)(this)).GetDigitalInputsAsync(inValue);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DigitalInputConfigurationInputOptions GetDigitalInputConfigurationOptions(string Token)
        {
            return base.Channel.GetDigitalInputConfigurationOptions(Token);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<DigitalInputConfigurationInputOptions> GetDigitalInputConfigurationOptionsAsync(string Token)
        {
            return base.Channel.GetDigitalInputConfigurationOptionsAsync(Token);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetDigitalInputConfigurationsResponse DeviceIOPort.SetDigitalInputConfigurations(SetDigitalInputConfigurationsRequest request)
        {
            return base.Channel.SetDigitalInputConfigurations(request);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetDigitalInputConfigurations(DigitalInput[] DigitalInputs)
        {
            SetDigitalInputConfigurationsRequest inValue = new SetDigitalInputConfigurationsRequest();
            inValue.DigitalInputs = DigitalInputs;
            ((DeviceIOPort)(this)).SetDigitalInputConfigurations(inValue);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SetDigitalInputConfigurationsResponse> DeviceIOPort.SetDigitalInputConfigurationsAsync(SetDigitalInputConfigurationsRequest request)
        {
            return base.Channel.SetDigitalInputConfigurationsAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<SetDigitalInputConfigurationsResponse> SetDigitalInputConfigurationsAsync(DigitalInput[] DigitalInputs)
        {
            SetDigitalInputConfigurationsRequest inValue = new SetDigitalInputConfigurationsRequest();
            inValue.DigitalInputs = DigitalInputs;
            return ((DeviceIOPort)(this)).SetDigitalInputConfigurationsAsync(inValue);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSerialPortsResponse DeviceIOPort.GetSerialPorts(GetSerialPortsRequest request)
        {
            return base.Channel.GetSerialPorts(request);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SerialPort[] GetSerialPorts()
        {
            GetSerialPortsRequest inValue = new GetSerialPortsRequest();
            GetSerialPortsResponse retVal = ((DeviceIOPort)(this)).GetSerialPorts(inValue);
            return retVal.SerialPort;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetSerialPortsResponse> DeviceIOPort.GetSerialPortsAsync(GetSerialPortsRequest request)
        {
            return base.Channel.GetSerialPortsAsync(request);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetSerialPortsResponse> GetSerialPortsAsync()
        {
            GetSerialPortsRequest inValue = new GetSerialPortsRequest();
            return ((DeviceIOPort)(this)).GetSerialPortsAsync(inValue);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SerialPortConfiguration GetSerialPortConfiguration(string SerialPortToken)
        {
            return base.Channel.GetSerialPortConfiguration(SerialPortToken);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<SerialPortConfiguration> GetSerialPortConfigurationAsync(string SerialPortToken)
        {
            return base.Channel.GetSerialPortConfigurationAsync(SerialPortToken);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetSerialPortConfiguration(SerialPortConfiguration SerialPortConfiguration, bool ForcePersistance)
        {
            base.Channel.SetSerialPortConfiguration(SerialPortConfiguration, ForcePersistance);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task SetSerialPortConfigurationAsync(SerialPortConfiguration SerialPortConfiguration, bool ForcePersistance)
        {
            return base.Channel.SetSerialPortConfigurationAsync(SerialPortConfiguration, ForcePersistance);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SerialPortConfigurationOptions GetSerialPortConfigurationOptions(string SerialPortToken)
        {
            return base.Channel.GetSerialPortConfigurationOptions(SerialPortToken);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<SerialPortConfigurationOptions> GetSerialPortConfigurationOptionsAsync(string SerialPortToken)
        {
            return base.Channel.GetSerialPortConfigurationOptionsAsync(SerialPortToken);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SendReceiveSerialCommandResponse DeviceIOPort.SendReceiveSerialCommand(SendReceiveSerialCommandRequest request)
        {
            return base.Channel.SendReceiveSerialCommand(request);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SendReceiveSerialCommand(ref SerialData SerialData, string TimeOut, string DataLength, string Delimiter)
        {
            SendReceiveSerialCommandRequest inValue = new SendReceiveSerialCommandRequest();
            inValue.SerialData = SerialData;
            inValue.TimeOut = TimeOut;
            inValue.DataLength = DataLength;
            inValue.Delimiter = Delimiter;
            SendReceiveSerialCommandResponse retVal = ((DeviceIOPort)(this)).SendReceiveSerialCommand(inValue);
            SerialData = retVal.SerialData;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<SendReceiveSerialCommandResponse> SendReceiveSerialCommandAsync(SendReceiveSerialCommandRequest request)
        {
            return base.Channel.SendReceiveSerialCommandAsync(request);
        }
    }
}
