namespace GarriTor.Onvif.Provisioning {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="TiltMove", WrapperNamespace="http://www.onvif.org/ver10/provisioning/wsdl", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class TiltMoveRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/provisioning/wsdl", Order=0)]
        public string VideoSource;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/provisioning/wsdl", Order=1)]
        public GarriTor.Onvif.Provisioning.TiltDirection Direction;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/provisioning/wsdl", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration")]
        public string Timeout;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TiltMoveRequest() {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TiltMoveRequest(string VideoSource, GarriTor.Onvif.Provisioning.TiltDirection Direction, string Timeout) {
            this.VideoSource = VideoSource;
            this.Direction = Direction;
            this.Timeout = Timeout;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="TiltMoveResponse", WrapperNamespace="http://www.onvif.org/ver10/provisioning/wsdl", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class TiltMoveResponse {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TiltMoveResponse() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ZoomMove", WrapperNamespace="http://www.onvif.org/ver10/provisioning/wsdl", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ZoomMoveRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/provisioning/wsdl", Order=0)]
        public string VideoSource;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/provisioning/wsdl", Order=1)]
        public GarriTor.Onvif.Provisioning.ZoomDirection Direction;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/provisioning/wsdl", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration")]
        public string Timeout;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ZoomMoveRequest() {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ZoomMoveRequest(string VideoSource, GarriTor.Onvif.Provisioning.ZoomDirection Direction, string Timeout) {
            this.VideoSource = VideoSource;
            this.Direction = Direction;
            this.Timeout = Timeout;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ProvisioningServiceClient : System.ServiceModel.ClientBase<ProvisioningService>, ProvisioningService {
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ProvisioningServiceClient() {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ProvisioningServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ProvisioningServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ProvisioningServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ProvisioningServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GarriTor.Onvif.Provisioning.Capabilities GetServiceCapabilities() {
            return base.Channel.GetServiceCapabilities();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GarriTor.Onvif.Provisioning.Capabilities> GetServiceCapabilitiesAsync() {
            return base.Channel.GetServiceCapabilitiesAsync();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GarriTor.Onvif.Provisioning.PanMoveResponse GarriTor.Onvif.Provisioning.ProvisioningService.PanMove(GarriTor.Onvif.Provisioning.PanMoveRequest request) {
            return base.Channel.PanMove(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void PanMove(string VideoSource, GarriTor.Onvif.Provisioning.PanDirection Direction, string Timeout) {
            GarriTor.Onvif.Provisioning.PanMoveRequest inValue = new GarriTor.Onvif.Provisioning.PanMoveRequest();
            inValue.VideoSource = VideoSource;
            inValue.Direction = Direction;
            inValue.Timeout = Timeout;
            ((ProvisioningService)(this)).PanMove(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GarriTor.Onvif.Provisioning.PanMoveResponse> GarriTor.Onvif.Provisioning.ProvisioningService.PanMoveAsync(GarriTor.Onvif.Provisioning.PanMoveRequest request) {
            return base.Channel.PanMoveAsync(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GarriTor.Onvif.Provisioning.PanMoveResponse> PanMoveAsync(string VideoSource, GarriTor.Onvif.Provisioning.PanDirection Direction, string Timeout) {
            GarriTor.Onvif.Provisioning.PanMoveRequest inValue = new GarriTor.Onvif.Provisioning.PanMoveRequest();
            inValue.VideoSource = VideoSource;
            inValue.Direction = Direction;
            inValue.Timeout = Timeout;
            return ((ProvisioningService)(this)).PanMoveAsync(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GarriTor.Onvif.Provisioning.TiltMoveResponse GarriTor.Onvif.Provisioning.ProvisioningService.TiltMove(GarriTor.Onvif.Provisioning.TiltMoveRequest request) {
            return base.Channel.TiltMove(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void TiltMove(string VideoSource, GarriTor.Onvif.Provisioning.TiltDirection Direction, string Timeout) {
            GarriTor.Onvif.Provisioning.TiltMoveRequest inValue = new GarriTor.Onvif.Provisioning.TiltMoveRequest();
            inValue.VideoSource = VideoSource;
            inValue.Direction = Direction;
            inValue.Timeout = Timeout;
            ((ProvisioningService)(this)).TiltMove(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GarriTor.Onvif.Provisioning.TiltMoveResponse> GarriTor.Onvif.Provisioning.ProvisioningService.TiltMoveAsync(GarriTor.Onvif.Provisioning.TiltMoveRequest request) {
            return base.Channel.TiltMoveAsync(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GarriTor.Onvif.Provisioning.TiltMoveResponse> TiltMoveAsync(string VideoSource, GarriTor.Onvif.Provisioning.TiltDirection Direction, string Timeout) {
            GarriTor.Onvif.Provisioning.TiltMoveRequest inValue = new GarriTor.Onvif.Provisioning.TiltMoveRequest();
            inValue.VideoSource = VideoSource;
            inValue.Direction = Direction;
            inValue.Timeout = Timeout;
            return ((ProvisioningService)(this)).TiltMoveAsync(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GarriTor.Onvif.Provisioning.ZoomMoveResponse GarriTor.Onvif.Provisioning.ProvisioningService.ZoomMove(GarriTor.Onvif.Provisioning.ZoomMoveRequest request) {
            return base.Channel.ZoomMove(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ZoomMove(string VideoSource, GarriTor.Onvif.Provisioning.ZoomDirection Direction, string Timeout) {
            GarriTor.Onvif.Provisioning.ZoomMoveRequest inValue = new GarriTor.Onvif.Provisioning.ZoomMoveRequest();
            inValue.VideoSource = VideoSource;
            inValue.Direction = Direction;
            inValue.Timeout = Timeout;
            ((ProvisioningService)(this)).ZoomMove(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GarriTor.Onvif.Provisioning.ZoomMoveResponse> GarriTor.Onvif.Provisioning.ProvisioningService.ZoomMoveAsync(GarriTor.Onvif.Provisioning.ZoomMoveRequest request) {
            return base.Channel.ZoomMoveAsync(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GarriTor.Onvif.Provisioning.ZoomMoveResponse> ZoomMoveAsync(string VideoSource, GarriTor.Onvif.Provisioning.ZoomDirection Direction, string Timeout) {
            GarriTor.Onvif.Provisioning.ZoomMoveRequest inValue = new GarriTor.Onvif.Provisioning.ZoomMoveRequest();
            inValue.VideoSource = VideoSource;
            inValue.Direction = Direction;
            inValue.Timeout = Timeout;
            return ((ProvisioningService)(this)).ZoomMoveAsync(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GarriTor.Onvif.Provisioning.RollMoveResponse GarriTor.Onvif.Provisioning.ProvisioningService.RollMove(GarriTor.Onvif.Provisioning.RollMoveRequest request) {
            return base.Channel.RollMove(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RollMove(string VideoSource, GarriTor.Onvif.Provisioning.RollDirection Direction, string Timeout) {
            GarriTor.Onvif.Provisioning.RollMoveRequest inValue = new GarriTor.Onvif.Provisioning.RollMoveRequest();
            inValue.VideoSource = VideoSource;
            inValue.Direction = Direction;
            inValue.Timeout = Timeout;
            ((ProvisioningService)(this)).RollMove(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GarriTor.Onvif.Provisioning.RollMoveResponse> GarriTor.Onvif.Provisioning.ProvisioningService.RollMoveAsync(GarriTor.Onvif.Provisioning.RollMoveRequest request) {
            return base.Channel.RollMoveAsync(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GarriTor.Onvif.Provisioning.RollMoveResponse> RollMoveAsync(string VideoSource, GarriTor.Onvif.Provisioning.RollDirection Direction, string Timeout) {
            GarriTor.Onvif.Provisioning.RollMoveRequest inValue = new GarriTor.Onvif.Provisioning.RollMoveRequest();
            inValue.VideoSource = VideoSource;
            inValue.Direction = Direction;
            inValue.Timeout = Timeout;
            return ((ProvisioningService)(this)).RollMoveAsync(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GarriTor.Onvif.Provisioning.FocusMoveResponse GarriTor.Onvif.Provisioning.ProvisioningService.FocusMove(GarriTor.Onvif.Provisioning.FocusMoveRequest request) {
            return base.Channel.FocusMove(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void FocusMove(string VideoSource, GarriTor.Onvif.Provisioning.FocusDirection Direction, string Timeout) {
            GarriTor.Onvif.Provisioning.FocusMoveRequest inValue = new GarriTor.Onvif.Provisioning.FocusMoveRequest();
            inValue.VideoSource = VideoSource;
            inValue.Direction = Direction;
            inValue.Timeout = Timeout;
            ((ProvisioningService)(this)).FocusMove(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GarriTor.Onvif.Provisioning.FocusMoveResponse> GarriTor.Onvif.Provisioning.ProvisioningService.FocusMoveAsync(GarriTor.Onvif.Provisioning.FocusMoveRequest request) {
            return base.Channel.FocusMoveAsync(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GarriTor.Onvif.Provisioning.FocusMoveResponse> FocusMoveAsync(string VideoSource, GarriTor.Onvif.Provisioning.FocusDirection Direction, string Timeout) {
            GarriTor.Onvif.Provisioning.FocusMoveRequest inValue = new GarriTor.Onvif.Provisioning.FocusMoveRequest();
            inValue.VideoSource = VideoSource;
            inValue.Direction = Direction;
            inValue.Timeout = Timeout;
            return ((ProvisioningService)(this)).FocusMoveAsync(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Stop(string VideoSource) {
            base.Channel.Stop(VideoSource);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task StopAsync(string VideoSource) {
            return base.Channel.StopAsync(VideoSource);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GarriTor.Onvif.Provisioning.Usage GetUsage(string VideoSource) {
            return base.Channel.GetUsage(VideoSource);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GarriTor.Onvif.Provisioning.Usage> GetUsageAsync(string VideoSource) {
            return base.Channel.GetUsageAsync(VideoSource);
        }
    }
}
