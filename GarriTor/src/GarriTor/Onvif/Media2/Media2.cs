namespace GarriTor.Onvif.Media2 {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetVideoEncoderConfigurationOptionsResponse", WrapperNamespace="http://www.onvif.org/ver20/media/wsdl", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetVideoEncoderConfigurationOptionsResponse {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Options")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=0)]
        public VideoEncoder2ConfigurationOptions[] Options;

        /// <remarks/>
        public GetVideoEncoderConfigurationOptionsResponse() {
        }

        /// <remarks/>
        public GetVideoEncoderConfigurationOptionsResponse(VideoEncoder2ConfigurationOptions[] Options) {
            this.Options = Options;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAudioEncoderConfigurationOptionsResponse", WrapperNamespace="http://www.onvif.org/ver20/media/wsdl", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetAudioEncoderConfigurationOptionsResponse {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Options")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=0)]
        public AudioEncoder2ConfigurationOptions[] Options;

        /// <remarks/>
        public GetAudioEncoderConfigurationOptionsResponse() {
        }

        /// <remarks/>
        public GetAudioEncoderConfigurationOptionsResponse(AudioEncoder2ConfigurationOptions[] Options) {
            this.Options = Options;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAudioDecoderConfigurationOptionsResponse", WrapperNamespace="http://www.onvif.org/ver20/media/wsdl", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetAudioDecoderConfigurationOptionsResponse {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Options")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=0)]
        public AudioEncoder2ConfigurationOptions[] Options;

        /// <remarks/>
        public GetAudioDecoderConfigurationOptionsResponse() {
        }

        /// <remarks/>
        public GetAudioDecoderConfigurationOptionsResponse(AudioEncoder2ConfigurationOptions[] Options) {
            this.Options = Options;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetStreamUriResponse", WrapperNamespace="http://www.onvif.org/ver20/media/wsdl", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetStreamUriResponse {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=0)]
        public string Uri;

        /// <remarks/>
        public GetStreamUriResponse() {
        }

        /// <remarks/>
        public GetStreamUriResponse(string Uri) {
            this.Uri = Uri;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSnapshotUriResponse", WrapperNamespace="http://www.onvif.org/ver20/media/wsdl", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetSnapshotUriResponse {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=0)]
        public string Uri;

        /// <remarks/>
        public GetSnapshotUriResponse() {
        }

        /// <remarks/>
        public GetSnapshotUriResponse(string Uri) {
            this.Uri = Uri;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetVideoSourceModes", WrapperNamespace="http://www.onvif.org/ver20/media/wsdl", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetVideoSourceModesRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=0)]
        public string VideoSourceToken;

        /// <remarks/>
        public GetVideoSourceModesRequest() {
        }

        /// <remarks/>
        public GetVideoSourceModesRequest(string VideoSourceToken) {
            this.VideoSourceToken = VideoSourceToken;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetVideoSourceModesResponse", WrapperNamespace="http://www.onvif.org/ver20/media/wsdl", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetVideoSourceModesResponse {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VideoSourceModes")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=0)]
        public VideoSourceMode[] VideoSourceModes;

        /// <remarks/>
        public GetVideoSourceModesResponse() {
        }

        /// <remarks/>
        public GetVideoSourceModesResponse(VideoSourceMode[] VideoSourceModes) {
            this.VideoSourceModes = VideoSourceModes;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetOSDs", WrapperNamespace="http://www.onvif.org/ver20/media/wsdl", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetOSDsRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=0)]
        public string OSDToken;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=1)]
        public string ConfigurationToken;

        /// <remarks/>
        public GetOSDsRequest() {
        }

        /// <remarks/>
        public GetOSDsRequest(string OSDToken, string ConfigurationToken) {
            this.OSDToken = OSDToken;
            this.ConfigurationToken = ConfigurationToken;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetOSDsResponse", WrapperNamespace="http://www.onvif.org/ver20/media/wsdl", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetOSDsResponse {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OSDs")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=0)]
        public OSDConfiguration[] OSDs;

        /// <remarks/>
        public GetOSDsResponse() {
        }

        /// <remarks/>
        public GetOSDsResponse(OSDConfiguration[] OSDs) {
            this.OSDs = OSDs;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMasks", WrapperNamespace="http://www.onvif.org/ver20/media/wsdl", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetMasksRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=0)]
        public string Token;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=1)]
        public string ConfigurationToken;

        /// <remarks/>
        public GetMasksRequest() {
        }

        /// <remarks/>
        public GetMasksRequest(string Token, string ConfigurationToken) {
            this.Token = Token;
            this.ConfigurationToken = ConfigurationToken;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMasksResponse", WrapperNamespace="http://www.onvif.org/ver20/media/wsdl", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetMasksResponse {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Masks")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=0)]
        public Mask[] Masks;

        /// <remarks/>
        public GetMasksResponse() {
        }

        /// <remarks/>
        public GetMasksResponse(Mask[] Masks) {
            this.Masks = Masks;
        }
    }
}
