namespace GarriTor.Onvif.DeviceIO {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRelayOutputOptions", WrapperNamespace="http://www.onvif.org/ver10/deviceIO/wsdl", IsWrapped=true)]
    public class GetRelayOutputOptionsRequest {
        #region Field 'RelayOutputToken'
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/deviceIO/wsdl", Order=0)]
        public string RelayOutputToken;
        #endregion

        public GetRelayOutputOptionsRequest() {
        }
        
        public GetRelayOutputOptionsRequest(string RelayOutputToken) {
            this.RelayOutputToken = RelayOutputToken;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRelayOutputOptionsResponse", WrapperNamespace="http://www.onvif.org/ver10/deviceIO/wsdl", IsWrapped=true)]
    public class GetRelayOutputOptionsResponse {
        #region Field 'RelayOutputOptions'
        [System.Xml.Serialization.XmlElementAttribute("RelayOutputOptions")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/deviceIO/wsdl", Order=0)]
        public RelayOutputOptions[] RelayOutputOptions;
        #endregion
        
        public GetRelayOutputOptionsResponse() {
        }
        
        public GetRelayOutputOptionsResponse(RelayOutputOptions[] RelayOutputOptions) {
            this.RelayOutputOptions = RelayOutputOptions;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAudioSources", WrapperNamespace="http://www.onvif.org/ver10/deviceIO/wsdl", IsWrapped=true)]
    public class GetAudioSourcesRequest {
        
        public GetAudioSourcesRequest() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAudioSourcesResponse", WrapperNamespace="http://www.onvif.org/ver10/deviceIO/wsdl", IsWrapped=true)]
    public class GetAudioSourcesResponse {
        #region Field 'Token'
        [System.Xml.Serialization.XmlElementAttribute("Token")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/deviceIO/wsdl", Order=0)]
        public string[] Token;
        #endregion

        public GetAudioSourcesResponse() {
        }
        
        public GetAudioSourcesResponse(string[] Token) {
            this.Token = Token;
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAudioOutputs", WrapperNamespace="http://www.onvif.org/ver10/deviceIO/wsdl", IsWrapped=true)]
    public class GetAudioOutputsRequest {
        
        public GetAudioOutputsRequest() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAudioOutputsResponse", WrapperNamespace="http://www.onvif.org/ver10/deviceIO/wsdl", IsWrapped=true)]
    public class GetAudioOutputsResponse {
        #region Field 'Token'
        [System.Xml.Serialization.XmlElementAttribute("Token")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/deviceIO/wsdl", Order=0)]
        public string[] Token;
        #endregion

        public GetAudioOutputsResponse() {
        }
        
        public GetAudioOutputsResponse(string[] Token) {
            this.Token = Token;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetVideoSources", WrapperNamespace="http://www.onvif.org/ver10/deviceIO/wsdl", IsWrapped=true)]
    public class GetVideoSourcesRequest {
        
        public GetVideoSourcesRequest() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetVideoSourcesResponse", WrapperNamespace="http://www.onvif.org/ver10/deviceIO/wsdl", IsWrapped=true)]
    public class GetVideoSourcesResponse {
        #region Field 'Token'
        [System.Xml.Serialization.XmlElementAttribute("Token")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/deviceIO/wsdl", Order=0)]
        public string[] Token;
        #endregion

        public GetVideoSourcesResponse() {
        }
        
        public GetVideoSourcesResponse(string[] Token) {
            this.Token = Token;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetVideoOutputs", WrapperNamespace="http://www.onvif.org/ver10/deviceIO/wsdl", IsWrapped=true)]
    public class GetVideoOutputsRequest {
        
        public GetVideoOutputsRequest() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetVideoOutputsResponse", WrapperNamespace="http://www.onvif.org/ver10/deviceIO/wsdl", IsWrapped=true)]
    public class GetVideoOutputsResponse {
        #region Field 'VideoOutputs'
        [System.Xml.Serialization.XmlElementAttribute("VideoOutputs")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/deviceIO/wsdl", Order=0)]
        public VideoOutput[] VideoOutputs;
        #endregion
        
        public GetVideoOutputsResponse() {
        }
        
        public GetVideoOutputsResponse(VideoOutput[] VideoOutputs) {
            this.VideoOutputs = VideoOutputs;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetVideoSourceConfiguration", WrapperNamespace="http://www.onvif.org/ver10/deviceIO/wsdl", IsWrapped=true)]
    public class GetVideoSourceConfigurationRequest {
        #region Field 'VideoSourceToken'
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/deviceIO/wsdl", Order=0)]
        public string VideoSourceToken;
        #endregion
        #region Field 'Any'
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public System.Xml.XmlElement[] Any;
        #endregion
        
        public GetVideoSourceConfigurationRequest() {
        }
        
        public GetVideoSourceConfigurationRequest(string VideoSourceToken, System.Xml.XmlElement[] Any) {
            this.VideoSourceToken = VideoSourceToken;
            this.Any = Any;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetVideoSourceConfigurationResponse", WrapperNamespace="http://www.onvif.org/ver10/deviceIO/wsdl", IsWrapped=true)]
    public class GetVideoSourceConfigurationResponse {
        #region Field 'VideoSourceConfiguration'
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/deviceIO/wsdl", Order=0)]
        public VideoSourceConfiguration VideoSourceConfiguration;
        #endregion
        #region Field 'Any'
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public System.Xml.XmlElement[] Any;
        #endregion
        
        public GetVideoSourceConfigurationResponse() {
        }
        
        public GetVideoSourceConfigurationResponse(VideoSourceConfiguration VideoSourceConfiguration, System.Xml.XmlElement[] Any) {
            this.VideoSourceConfiguration = VideoSourceConfiguration;
            this.Any = Any;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetVideoOutputConfiguration", WrapperNamespace="http://www.onvif.org/ver10/deviceIO/wsdl", IsWrapped=true)]
    public class GetVideoOutputConfigurationRequest {
        #region Field 'VideoOutputToken'
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/deviceIO/wsdl", Order=0)]
        public string VideoOutputToken;
        #endregion
        #region Field 'Any'
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public System.Xml.XmlElement[] Any;
        #endregion
        
        public GetVideoOutputConfigurationRequest() {
        }
        
        public GetVideoOutputConfigurationRequest(string VideoOutputToken, System.Xml.XmlElement[] Any) {
            this.VideoOutputToken = VideoOutputToken;
            this.Any = Any;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetVideoOutputConfigurationResponse", WrapperNamespace="http://www.onvif.org/ver10/deviceIO/wsdl", IsWrapped=true)]
    public class GetVideoOutputConfigurationResponse {
        #region Field 'VideoOutputConfiguration'
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/deviceIO/wsdl", Order=0)]
        public VideoOutputConfiguration VideoOutputConfiguration;
        #endregion
        #region Field 'Any'
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public System.Xml.XmlElement[] Any;
        #endregion
        
        public GetVideoOutputConfigurationResponse() {
        }
        
        public GetVideoOutputConfigurationResponse(VideoOutputConfiguration VideoOutputConfiguration, System.Xml.XmlElement[] Any) {
            this.VideoOutputConfiguration = VideoOutputConfiguration;
            this.Any = Any;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAudioSourceConfiguration", WrapperNamespace="http://www.onvif.org/ver10/deviceIO/wsdl", IsWrapped=true)]
    public class GetAudioSourceConfigurationRequest {
        #region Field 'AudioSourceToken'
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/deviceIO/wsdl", Order=0)]
        public string AudioSourceToken;
        #endregion
        #region Field 'Any'
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public System.Xml.XmlElement[] Any;
        #endregion
        
        public GetAudioSourceConfigurationRequest() {
        }
        
        public GetAudioSourceConfigurationRequest(string AudioSourceToken, System.Xml.XmlElement[] Any) {
            this.AudioSourceToken = AudioSourceToken;
            this.Any = Any;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAudioSourceConfigurationResponse", WrapperNamespace="http://www.onvif.org/ver10/deviceIO/wsdl", IsWrapped=true)]
    public class GetAudioSourceConfigurationResponse {
        #region Field 'AudioSourceConfiguration'
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/deviceIO/wsdl", Order=0)]
        public AudioSourceConfiguration AudioSourceConfiguration;
        #endregion
        #region Field 'Any'
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public System.Xml.XmlElement[] Any;
        #endregion
        
        public GetAudioSourceConfigurationResponse() {
        }
        
        public GetAudioSourceConfigurationResponse(AudioSourceConfiguration AudioSourceConfiguration, System.Xml.XmlElement[] Any) {
            this.AudioSourceConfiguration = AudioSourceConfiguration;
            this.Any = Any;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAudioOutputConfiguration", WrapperNamespace="http://www.onvif.org/ver10/deviceIO/wsdl", IsWrapped=true)]
    public class GetAudioOutputConfigurationRequest {
        #region Field 'AudioOutputToken'
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/deviceIO/wsdl", Order=0)]
        public string AudioOutputToken;
        #endregion
        #region Field 'Any'
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any;
        #endregion
        
        public GetAudioOutputConfigurationRequest() {
        }
        
        public GetAudioOutputConfigurationRequest(string AudioOutputToken, System.Xml.XmlElement[] Any) {
            this.AudioOutputToken = AudioOutputToken;
            this.Any = Any;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAudioOutputConfigurationResponse", WrapperNamespace="http://www.onvif.org/ver10/deviceIO/wsdl", IsWrapped=true)]
    public class GetAudioOutputConfigurationResponse {
        #region Field 'AudioOutputConfiguration'
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/deviceIO/wsdl", Order=0)]
        public AudioOutputConfiguration AudioOutputConfiguration;
        #endregion
        #region Field 'Any'
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public System.Xml.XmlElement[] Any;
        #endregion
        
        public GetAudioOutputConfigurationResponse() {
        }
        
        public GetAudioOutputConfigurationResponse(AudioOutputConfiguration AudioOutputConfiguration, System.Xml.XmlElement[] Any) {
            this.AudioOutputConfiguration = AudioOutputConfiguration;
            this.Any = Any;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetVideoSourceConfiguration", WrapperNamespace="http://www.onvif.org/ver10/deviceIO/wsdl", IsWrapped=true)]
    public class SetVideoSourceConfigurationRequest {
        #region Field 'Configuration'
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/deviceIO/wsdl", Order=0)]
        public VideoSourceConfiguration Configuration;
        #endregion
        #region Field 'ForcePersistence'
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/deviceIO/wsdl", Order=1)]
        public bool ForcePersistence;
        #endregion
        #region Field 'Any'
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public System.Xml.XmlElement[] Any;
        #endregion
        
        public SetVideoSourceConfigurationRequest() {
        }
        
        public SetVideoSourceConfigurationRequest(VideoSourceConfiguration Configuration, bool ForcePersistence, System.Xml.XmlElement[] Any) {
            this.Configuration = Configuration;
            this.ForcePersistence = ForcePersistence;
            this.Any = Any;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetVideoSourceConfigurationResponse", WrapperNamespace="http://www.onvif.org/ver10/deviceIO/wsdl", IsWrapped=true)]
    public class SetVideoSourceConfigurationResponse {
        #region Field 'Any'
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public System.Xml.XmlElement[] Any;
        #endregion
        
        public SetVideoSourceConfigurationResponse() {
        }
        
        public SetVideoSourceConfigurationResponse(System.Xml.XmlElement[] Any) {
            this.Any = Any;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetVideoOutputConfiguration", WrapperNamespace="http://www.onvif.org/ver10/deviceIO/wsdl", IsWrapped=true)]
    public class SetVideoOutputConfigurationRequest {
        #region Field 'Configuration'
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/deviceIO/wsdl", Order=0)]
        public VideoOutputConfiguration Configuration;
        #endregion
        #region Field 'ForcePersistence'
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/deviceIO/wsdl", Order=1)]
        public bool ForcePersistence;
        #endregion
        #region Field 'Any'
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public System.Xml.XmlElement[] Any;
        #endregion
        
        public SetVideoOutputConfigurationRequest() {
        }
        
        public SetVideoOutputConfigurationRequest(VideoOutputConfiguration Configuration, bool ForcePersistence, System.Xml.XmlElement[] Any) {
            this.Configuration = Configuration;
            this.ForcePersistence = ForcePersistence;
            this.Any = Any;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetVideoOutputConfigurationResponse", WrapperNamespace="http://www.onvif.org/ver10/deviceIO/wsdl", IsWrapped=true)]
    public class SetVideoOutputConfigurationResponse {
        #region Field 'Any'
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public System.Xml.XmlElement[] Any;
        #endregion
        
        public SetVideoOutputConfigurationResponse() {
        }
        
        public SetVideoOutputConfigurationResponse(System.Xml.XmlElement[] Any) {
            this.Any = Any;
        }
    }
}
