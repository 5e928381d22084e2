namespace GarriTor.Onvif.Imaging {
    using System.ServiceModel;
    
    
    /// <summary>
    /// Request structure for the <see cref="ImagingPort.GetPresets"/> operation.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="GetPresets", WrapperNamespace="http://www.onvif.org/ver20/imaging/wsdl")]
    public class GetPresetsRequest {
        
        /// <summary>
        /// Reference to the VideoSource whose Presets are requested.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/imaging/wsdl", Order=0)]
        public string VideoSourceToken;
        
        public GetPresetsRequest() {
        }
        
        public GetPresetsRequest(string VideoSourceToken) {
            this.VideoSourceToken = VideoSourceToken;
        }
    }
    
    /// <summary>
    /// Response structure for the <see cref="ImagingPort.GetPresets"/> operation.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="GetPresetsResponse", WrapperNamespace="http://www.onvif.org/ver20/imaging/wsdl")]
    public class GetPresetsResponse {
        
        /// <summary>
        /// List of imaging device Presets provided by the device.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Preset")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/imaging/wsdl", Order=0)]
        public GarriTor.Onvif.Imaging.ImagingPreset[] Preset;
        
        public GetPresetsResponse() {
        }
        
        public GetPresetsResponse(GarriTor.Onvif.Imaging.ImagingPreset[] Preset) {
            this.Preset = Preset;
        }
    }
    
    /// <summary>
    /// Contains operations for getting information from an Imaging device.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ImagingPortClient : System.ServiceModel.ClientBase<ImagingPort>, ImagingPort {
        
        public ImagingPortClient() {
        }
        
        public ImagingPortClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ImagingPortClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ImagingPortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ImagingPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <inheritdoc/>
        public Capabilities GetServiceCapabilities() {
            return base.Channel.GetServiceCapabilities();
        }
        
        /// <inheritdoc/>
        public System.Threading.Tasks.Task<Capabilities> GetServiceCapabilitiesAsync() {
            return base.Channel.GetServiceCapabilitiesAsync();
        }
        
        /// <inheritdoc/>
        public ImagingSettings20 GetImagingSettings(string VideoSourceToken) {
            return base.Channel.GetImagingSettings(VideoSourceToken);
        }
        
        /// <summary>
        /// Get the ImagingConfiguration for the requested VideoSource.
        /// </summary>
        public System.Threading.Tasks.Task<ImagingSettings20> GetImagingSettingsAsync(string VideoSourceToken) {
            return base.Channel.GetImagingSettingsAsync(VideoSourceToken);
        }
        
        /// <summary>
        /// Set the ImagingConfiguration for the requested VideoSource.
        /// </summary>
        public void SetImagingSettings(string VideoSourceToken, ImagingSettings20 ImagingSettings, bool ForcePersistence) {
            base.Channel.SetImagingSettings(VideoSourceToken, ImagingSettings, ForcePersistence);
        }
        
        /// <summary>
        /// Set the ImagingConfiguration for the requested VideoSource.
        /// </summary>
        public System.Threading.Tasks.Task SetImagingSettingsAsync(string VideoSourceToken, ImagingSettings20 ImagingSettings, bool ForcePersistence) {
            return base.Channel.SetImagingSettingsAsync(VideoSourceToken, ImagingSettings, ForcePersistence);
        }
        
        /// <summary>
        /// Get the valid ranges for the imaging parameters that have device specific ranges.
        /// </summary>
        public ImagingOptions20 GetOptions(string VideoSourceToken) {
            return base.Channel.GetOptions(VideoSourceToken);
        }
        
        /// <summary>
        /// Get the valid ranges for the imaging parameters that have device specific ranges.
        /// </summary>
        public System.Threading.Tasks.Task<ImagingOptions20> GetOptionsAsync(string VideoSourceToken) {
            return base.Channel.GetOptionsAsync(VideoSourceToken);
        }
        
        /// <summary>
        /// Imaging focus control.
        /// </summary>
        public void Move(string VideoSourceToken, FocusMove Focus) {
            base.Channel.Move(VideoSourceToken, Focus);
        }
        
        /// <summary>
        /// Imaging focus control.
        /// </summary>
        public System.Threading.Tasks.Task MoveAsync(string VideoSourceToken, FocusMove Focus) {
            return base.Channel.MoveAsync(VideoSourceToken, Focus);
        }
        
        /// <summary>
        /// Provide the supported ranges for the focus lens control options that have device specific ranges.
        /// </summary>
        public MoveOptions20 GetMoveOptions(string VideoSourceToken) {
            return base.Channel.GetMoveOptions(VideoSourceToken);
        }
        
        /// <summary>
        /// Provide the supported ranges for the focus lens control options that have device specific ranges.
        /// </summary>
        public System.Threading.Tasks.Task<MoveOptions20> GetMoveOptionsAsync(string VideoSourceToken) {
            return base.Channel.GetMoveOptionsAsync(VideoSourceToken);
        }
        
        /// <summary>
        /// Stop any ongoing focus movements
        /// </summary>
        public void Stop(string VideoSourceToken) {
            base.Channel.Stop(VideoSourceToken);
        }
        
        /// <summary>
        /// Stop any ongoing focus movements
        /// </summary>
        public System.Threading.Tasks.Task StopAsync(string VideoSourceToken) {
            return base.Channel.StopAsync(VideoSourceToken);
        }
        
        /// <summary>
        /// Get the status of the Imaging service for the requested VideoSource
        /// </summary>
        public ImagingStatus20 GetStatus(string VideoSourceToken) {
            return base.Channel.GetStatus(VideoSourceToken);
        }
        
        /// <summary>
        /// Get the status of the Imaging service for the requested VideoSource
        /// </summary>
        public System.Threading.Tasks.Task<ImagingStatus20> GetStatusAsync(string VideoSourceToken) {
            return base.Channel.GetStatusAsync(VideoSourceToken);
        }
        
        /// <summary>
        /// List the available imaging device Presets for the Video source identified by the VideoSourceToken
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPresetsResponse ImagingPort.GetPresets(GetPresetsRequest request) {
            return base.Channel.GetPresets(request);
        }
        
        /// <summary>
        /// List the available imaging device Presets for the Video source identified by the VideoSourceToken
        /// </summary>
        public GarriTor.Onvif.Imaging.ImagingPreset[] GetPresets(string VideoSourceToken) {
            GarriTor.Onvif.Imaging.GetPresetsRequest inValue = new GarriTor.Onvif.Imaging.GetPresetsRequest();
            inValue.VideoSourceToken = VideoSourceToken;
            GarriTor.Onvif.Imaging.GetPresetsResponse retVal = ((GarriTor.Onvif.Imaging.ImagingPort)(this)).GetPresets(inValue);
            return retVal.Preset;
        }
        
        /// <summary>
        /// List the available imaging device Presets for the Video source identified by the VideoSourceToken
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetPresetsResponse> GarriTor.Onvif.Imaging.ImagingPort.GetPresetsAsync(GetPresetsRequest request) {
            return base.Channel.GetPresetsAsync(request);
        }
        
        /// <summary>
        /// List the available imaging device Presets for the Video source identified by the VideoSourceToken
        /// </summary>
        public System.Threading.Tasks.Task<GetPresetsResponse> GetPresetsAsync(string VideoSourceToken) {
            GarriTor.Onvif.Imaging.GetPresetsRequest inValue = new GarriTor.Onvif.Imaging.GetPresetsRequest();
            inValue.VideoSourceToken = VideoSourceToken;
            return ((GarriTor.Onvif.Imaging.ImagingPort)(this)).GetPresetsAsync(inValue);
        }
        
        /// <summary>
        /// Get the imaging device Preset that currently is being applied for the Video source identified by the VideoSourceToken
        /// </summary>
        public GarriTor.Onvif.Imaging.ImagingPreset GetCurrentPreset(string VideoSourceToken) {
            return base.Channel.GetCurrentPreset(VideoSourceToken);
        }
        
        /// <summary>
        /// Get the imaging device Preset that currently is being applied for the Video source identified by the VideoSourceToken
        /// </summary>
        public System.Threading.Tasks.Task<GarriTor.Onvif.Imaging.ImagingPreset> GetCurrentPresetAsync(string VideoSourceToken) {
            return base.Channel.GetCurrentPresetAsync(VideoSourceToken);
        }
        
        /// <summary>
        /// Apply the imaging device Preset identified by the ImagingPresetToken on the Video source identified by the VideoSourceToken
        /// </summary>
        public void SetCurrentPreset(string VideoSourceToken, string PresetToken) {
            base.Channel.SetCurrentPreset(VideoSourceToken, PresetToken);
        }
        
        /// <summary>
        /// Apply the imaging device Preset identified by the ImagingPresetToken on the Video source identified by the VideoSourceToken
        /// </summary>
        public System.Threading.Tasks.Task SetCurrentPresetAsync(string VideoSourceToken, string PresetToken) {
            return base.Channel.SetCurrentPresetAsync(VideoSourceToken, PresetToken);
        }
    }
}
