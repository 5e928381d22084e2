namespace GarriTor.Onvif.AnalyticsDevice {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AnalyticsDevicePortClient : System.ServiceModel.ClientBase<GarriTor.Onvif.AnalyticsDevice.AnalyticsDevicePort>, GarriTor.Onvif.AnalyticsDevice.AnalyticsDevicePort {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AnalyticsDevicePortClient() {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AnalyticsDevicePortClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AnalyticsDevicePortClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AnalyticsDevicePortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AnalyticsDevicePortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GarriTor.Onvif.AnalyticsDevice.Capabilities GetServiceCapabilities() {
            return base.Channel.GetServiceCapabilities();
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GarriTor.Onvif.AnalyticsDevice.Capabilities> GetServiceCapabilitiesAsync() {
            return base.Channel.GetServiceCapabilitiesAsync();
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DeleteAnalyticsEngineControl(string ConfigurationToken) {
            base.Channel.DeleteAnalyticsEngineControl(ConfigurationToken);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task DeleteAnalyticsEngineControlAsync(string ConfigurationToken) {
            return base.Channel.DeleteAnalyticsEngineControlAsync(ConfigurationToken);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GarriTor.Onvif.AnalyticsDevice.CreateAnalyticsEngineControlResponse GarriTor.Onvif.AnalyticsDevice.AnalyticsDevicePort.CreateAnalyticsEngineControl(GarriTor.Onvif.AnalyticsDevice.CreateAnalyticsEngineControlRequest request) {
            return base.Channel.CreateAnalyticsEngineControl(request);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GarriTor.Onvif.AnalyticsEngineInput[] CreateAnalyticsEngineControl(GarriTor.Onvif.AnalyticsEngineControl Configuration) {
            GarriTor.Onvif.AnalyticsDevice.CreateAnalyticsEngineControlRequest inValue = new GarriTor.Onvif.AnalyticsDevice.CreateAnalyticsEngineControlRequest();
            inValue.Configuration = Configuration;
            GarriTor.Onvif.AnalyticsDevice.CreateAnalyticsEngineControlResponse retVal = ((GarriTor.Onvif.AnalyticsDevice.AnalyticsDevicePort)(this)).CreateAnalyticsEngineControl(inValue);
            return retVal.Configuration;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GarriTor.Onvif.AnalyticsDevice.CreateAnalyticsEngineControlResponse> CreateAnalyticsEngineControlAsync(GarriTor.Onvif.AnalyticsDevice.CreateAnalyticsEngineControlRequest request) {
            return base.Channel.CreateAnalyticsEngineControlAsync(request);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetAnalyticsEngineControl(GarriTor.Onvif.AnalyticsEngineControl Configuration, bool ForcePersistence) {
            base.Channel.SetAnalyticsEngineControl(Configuration, ForcePersistence);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task SetAnalyticsEngineControlAsync(GarriTor.Onvif.AnalyticsEngineControl Configuration, bool ForcePersistence) {
            return base.Channel.SetAnalyticsEngineControlAsync(Configuration, ForcePersistence);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GarriTor.Onvif.AnalyticsEngineControl GetAnalyticsEngineControl(string ConfigurationToken) {
            return base.Channel.GetAnalyticsEngineControl(ConfigurationToken);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GarriTor.Onvif.AnalyticsEngineControl> GetAnalyticsEngineControlAsync(string ConfigurationToken) {
            return base.Channel.GetAnalyticsEngineControlAsync(ConfigurationToken);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GarriTor.Onvif.AnalyticsDevice.GetAnalyticsEngineControlsResponse GarriTor.Onvif.AnalyticsDevice.AnalyticsDevicePort.GetAnalyticsEngineControls(GarriTor.Onvif.AnalyticsDevice.GetAnalyticsEngineControlsRequest request) {
            return base.Channel.GetAnalyticsEngineControls(request);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GarriTor.Onvif.AnalyticsEngineControl[] GetAnalyticsEngineControls() {
            GarriTor.Onvif.AnalyticsDevice.GetAnalyticsEngineControlsRequest inValue = new GarriTor.Onvif.AnalyticsDevice.GetAnalyticsEngineControlsRequest();
            GarriTor.Onvif.AnalyticsDevice.GetAnalyticsEngineControlsResponse retVal = ((GarriTor.Onvif.AnalyticsDevice.AnalyticsDevicePort)(this)).GetAnalyticsEngineControls(inValue);
            return retVal.AnalyticsEngineControls;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GarriTor.Onvif.AnalyticsDevice.GetAnalyticsEngineControlsResponse> GarriTor.Onvif.AnalyticsDevice.AnalyticsDevicePort.GetAnalyticsEngineControlsAsync(GarriTor.Onvif.AnalyticsDevice.GetAnalyticsEngineControlsRequest request) {
            return base.Channel.GetAnalyticsEngineControlsAsync(request);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GarriTor.Onvif.AnalyticsDevice.GetAnalyticsEngineControlsResponse> GetAnalyticsEngineControlsAsync() {
            GarriTor.Onvif.AnalyticsDevice.GetAnalyticsEngineControlsRequest inValue = new GarriTor.Onvif.AnalyticsDevice.GetAnalyticsEngineControlsRequest();
            return ((GarriTor.Onvif.AnalyticsDevice.AnalyticsDevicePort)(this)).GetAnalyticsEngineControlsAsync(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GarriTor.Onvif.AnalyticsEngine GetAnalyticsEngine(string ConfigurationToken) {
            return base.Channel.GetAnalyticsEngine(ConfigurationToken);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GarriTor.Onvif.AnalyticsEngine> GetAnalyticsEngineAsync(string ConfigurationToken) {
            return base.Channel.GetAnalyticsEngineAsync(ConfigurationToken);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GarriTor.Onvif.AnalyticsDevice.GetAnalyticsEnginesResponse GarriTor.Onvif.AnalyticsDevice.AnalyticsDevicePort.GetAnalyticsEngines(GarriTor.Onvif.AnalyticsDevice.GetAnalyticsEnginesRequest request) {
            return base.Channel.GetAnalyticsEngines(request);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GarriTor.Onvif.AnalyticsEngine[] GetAnalyticsEngines() {
            GarriTor.Onvif.AnalyticsDevice.GetAnalyticsEnginesRequest inValue = new GarriTor.Onvif.AnalyticsDevice.GetAnalyticsEnginesRequest();
            GarriTor.Onvif.AnalyticsDevice.GetAnalyticsEnginesResponse retVal = ((GarriTor.Onvif.AnalyticsDevice.AnalyticsDevicePort)(this)).GetAnalyticsEngines(inValue);
            return retVal.Configuration;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GarriTor.Onvif.AnalyticsDevice.GetAnalyticsEnginesResponse> GarriTor.Onvif.AnalyticsDevice.AnalyticsDevicePort.GetAnalyticsEnginesAsync(GarriTor.Onvif.AnalyticsDevice.GetAnalyticsEnginesRequest request) {
            return base.Channel.GetAnalyticsEnginesAsync(request);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GarriTor.Onvif.AnalyticsDevice.GetAnalyticsEnginesResponse> GetAnalyticsEnginesAsync() {
            GarriTor.Onvif.AnalyticsDevice.GetAnalyticsEnginesRequest inValue = new GarriTor.Onvif.AnalyticsDevice.GetAnalyticsEnginesRequest();
            return ((GarriTor.Onvif.AnalyticsDevice.AnalyticsDevicePort)(this)).GetAnalyticsEnginesAsync(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetVideoAnalyticsConfiguration(GarriTor.Onvif.VideoAnalyticsConfiguration Configuration, bool ForcePersistence) {
            base.Channel.SetVideoAnalyticsConfiguration(Configuration, ForcePersistence);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task SetVideoAnalyticsConfigurationAsync(GarriTor.Onvif.VideoAnalyticsConfiguration Configuration, bool ForcePersistence) {
            return base.Channel.SetVideoAnalyticsConfigurationAsync(Configuration, ForcePersistence);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetAnalyticsEngineInput(GarriTor.Onvif.AnalyticsEngineInput Configuration, bool ForcePersistence) {
            base.Channel.SetAnalyticsEngineInput(Configuration, ForcePersistence);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task SetAnalyticsEngineInputAsync(GarriTor.Onvif.AnalyticsEngineInput Configuration, bool ForcePersistence) {
            return base.Channel.SetAnalyticsEngineInputAsync(Configuration, ForcePersistence);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GarriTor.Onvif.AnalyticsEngineInput GetAnalyticsEngineInput(string ConfigurationToken) {
            return base.Channel.GetAnalyticsEngineInput(ConfigurationToken);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GarriTor.Onvif.AnalyticsEngineInput> GetAnalyticsEngineInputAsync(string ConfigurationToken) {
            return base.Channel.GetAnalyticsEngineInputAsync(ConfigurationToken);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GarriTor.Onvif.AnalyticsDevice.GetAnalyticsEngineInputsResponse GarriTor.Onvif.AnalyticsDevice.AnalyticsDevicePort.GetAnalyticsEngineInputs(GarriTor.Onvif.AnalyticsDevice.GetAnalyticsEngineInputsRequest request) {
            return base.Channel.GetAnalyticsEngineInputs(request);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GarriTor.Onvif.AnalyticsEngineInput[] GetAnalyticsEngineInputs() {
            GarriTor.Onvif.AnalyticsDevice.GetAnalyticsEngineInputsRequest inValue = new GarriTor.Onvif.AnalyticsDevice.GetAnalyticsEngineInputsRequest();
            GarriTor.Onvif.AnalyticsDevice.GetAnalyticsEngineInputsResponse retVal = ((GarriTor.Onvif.AnalyticsDevice.AnalyticsDevicePort)(this)).GetAnalyticsEngineInputs(inValue);
            return retVal.Configuration;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GarriTor.Onvif.AnalyticsDevice.GetAnalyticsEngineInputsResponse> GarriTor.Onvif.AnalyticsDevice.AnalyticsDevicePort.GetAnalyticsEngineInputsAsync(GarriTor.Onvif.AnalyticsDevice.GetAnalyticsEngineInputsRequest request) {
            return base.Channel.GetAnalyticsEngineInputsAsync(request);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GarriTor.Onvif.AnalyticsDevice.GetAnalyticsEngineInputsResponse> GetAnalyticsEngineInputsAsync() {
            GarriTor.Onvif.AnalyticsDevice.GetAnalyticsEngineInputsRequest inValue = new GarriTor.Onvif.AnalyticsDevice.GetAnalyticsEngineInputsRequest();
            return ((GarriTor.Onvif.AnalyticsDevice.AnalyticsDevicePort)(this)).GetAnalyticsEngineInputsAsync(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GarriTor.Onvif.AnalyticsDevice.GetAnalyticsDeviceStreamUriResponse GarriTor.Onvif.AnalyticsDevice.AnalyticsDevicePort.GetAnalyticsDeviceStreamUri(GarriTor.Onvif.AnalyticsDevice.GetAnalyticsDeviceStreamUriRequest request) {
            return base.Channel.GetAnalyticsDeviceStreamUri(request);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetAnalyticsDeviceStreamUri(GarriTor.Onvif.StreamSetup StreamSetup, string AnalyticsEngineControlToken) {
            GarriTor.Onvif.AnalyticsDevice.GetAnalyticsDeviceStreamUriRequest inValue = new GarriTor.Onvif.AnalyticsDevice.GetAnalyticsDeviceStreamUriRequest();
            inValue.StreamSetup = StreamSetup;
            inValue.AnalyticsEngineControlToken = AnalyticsEngineControlToken;
            GarriTor.Onvif.AnalyticsDevice.GetAnalyticsDeviceStreamUriResponse retVal = ((GarriTor.Onvif.AnalyticsDevice.AnalyticsDevicePort)(this)).GetAnalyticsDeviceStreamUri(inValue);
            return retVal.Uri;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GarriTor.Onvif.AnalyticsDevice.GetAnalyticsDeviceStreamUriResponse> GarriTor.Onvif.AnalyticsDevice.AnalyticsDevicePort.GetAnalyticsDeviceStreamUriAsync(GarriTor.Onvif.AnalyticsDevice.GetAnalyticsDeviceStreamUriRequest request) {
            return base.Channel.GetAnalyticsDeviceStreamUriAsync(request);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GarriTor.Onvif.AnalyticsDevice.GetAnalyticsDeviceStreamUriResponse> GetAnalyticsDeviceStreamUriAsync(GarriTor.Onvif.StreamSetup StreamSetup, string AnalyticsEngineControlToken) {
            GarriTor.Onvif.AnalyticsDevice.GetAnalyticsDeviceStreamUriRequest inValue = new GarriTor.Onvif.AnalyticsDevice.GetAnalyticsDeviceStreamUriRequest();
            inValue.StreamSetup = StreamSetup;
            inValue.AnalyticsEngineControlToken = AnalyticsEngineControlToken;
            return ((GarriTor.Onvif.AnalyticsDevice.AnalyticsDevicePort)(this)).GetAnalyticsDeviceStreamUriAsync(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GarriTor.Onvif.VideoAnalyticsConfiguration GetVideoAnalyticsConfiguration(string ConfigurationToken) {
            return base.Channel.GetVideoAnalyticsConfiguration(ConfigurationToken);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GarriTor.Onvif.VideoAnalyticsConfiguration> GetVideoAnalyticsConfigurationAsync(string ConfigurationToken) {
            return base.Channel.GetVideoAnalyticsConfigurationAsync(ConfigurationToken);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GarriTor.Onvif.AnalyticsDevice.CreateAnalyticsEngineInputsResponse GarriTor.Onvif.AnalyticsDevice.AnalyticsDevicePort.CreateAnalyticsEngineInputs(GarriTor.Onvif.AnalyticsDevice.CreateAnalyticsEngineInputsRequest request) {
            return base.Channel.CreateAnalyticsEngineInputs(request);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CreateAnalyticsEngineInputs(ref GarriTor.Onvif.AnalyticsEngineInput[] Configuration, bool[] ForcePersistence) {
            GarriTor.Onvif.AnalyticsDevice.CreateAnalyticsEngineInputsRequest inValue = new GarriTor.Onvif.AnalyticsDevice.CreateAnalyticsEngineInputsRequest();
            inValue.Configuration = Configuration;
            inValue.ForcePersistence = ForcePersistence;
            GarriTor.Onvif.AnalyticsDevice.CreateAnalyticsEngineInputsResponse retVal = ((GarriTor.Onvif.AnalyticsDevice.AnalyticsDevicePort)(this)).CreateAnalyticsEngineInputs(inValue);
            Configuration = retVal.Configuration;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GarriTor.Onvif.AnalyticsDevice.CreateAnalyticsEngineInputsResponse> CreateAnalyticsEngineInputsAsync(GarriTor.Onvif.AnalyticsDevice.CreateAnalyticsEngineInputsRequest request) {
            return base.Channel.CreateAnalyticsEngineInputsAsync(request);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GarriTor.Onvif.AnalyticsDevice.DeleteAnalyticsEngineInputsResponse GarriTor.Onvif.AnalyticsDevice.AnalyticsDevicePort.DeleteAnalyticsEngineInputs(GarriTor.Onvif.AnalyticsDevice.DeleteAnalyticsEngineInputsRequest request) {
            return base.Channel.DeleteAnalyticsEngineInputs(request);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DeleteAnalyticsEngineInputs(string[] ConfigurationToken) {
            GarriTor.Onvif.AnalyticsDevice.DeleteAnalyticsEngineInputsRequest inValue = new GarriTor.Onvif.AnalyticsDevice.DeleteAnalyticsEngineInputsRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            GarriTor.Onvif.AnalyticsDevice.DeleteAnalyticsEngineInputsResponse retVal = ((GarriTor.Onvif.AnalyticsDevice.AnalyticsDevicePort)(this)).DeleteAnalyticsEngineInputs(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GarriTor.Onvif.AnalyticsDevice.DeleteAnalyticsEngineInputsResponse> GarriTor.Onvif.AnalyticsDevice.AnalyticsDevicePort.DeleteAnalyticsEngineInputsAsync(GarriTor.Onvif.AnalyticsDevice.DeleteAnalyticsEngineInputsRequest request) {
            return base.Channel.DeleteAnalyticsEngineInputsAsync(request);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GarriTor.Onvif.AnalyticsDevice.DeleteAnalyticsEngineInputsResponse> DeleteAnalyticsEngineInputsAsync(string[] ConfigurationToken) {
            GarriTor.Onvif.AnalyticsDevice.DeleteAnalyticsEngineInputsRequest inValue = new GarriTor.Onvif.AnalyticsDevice.DeleteAnalyticsEngineInputsRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            return ((GarriTor.Onvif.AnalyticsDevice.AnalyticsDevicePort)(this)).DeleteAnalyticsEngineInputsAsync(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GarriTor.Onvif.AnalyticsStateInformation GetAnalyticsState(string AnalyticsEngineControlToken) {
            return base.Channel.GetAnalyticsState(AnalyticsEngineControlToken);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GarriTor.Onvif.AnalyticsStateInformation> GetAnalyticsStateAsync(string AnalyticsEngineControlToken) {
            return base.Channel.GetAnalyticsStateAsync(AnalyticsEngineControlToken);
        }
    }
}
