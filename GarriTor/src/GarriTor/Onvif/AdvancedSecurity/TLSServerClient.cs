namespace GarriTor.Onvif.AdvancedSecurity {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class TLSServerClient : System.ServiceModel.ClientBase<GarriTor.Onvif.AdvancedSecurity.TLSServer>, GarriTor.Onvif.AdvancedSecurity.TLSServer {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TLSServerClient() {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TLSServerClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TLSServerClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TLSServerClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TLSServerClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddServerCertificateAssignmentResponse GarriTor.Onvif.AdvancedSecurity.TLSServer.AddServerCertificateAssignment(AddServerCertificateAssignmentRequest request) {
            return base.Channel.AddServerCertificateAssignment(request);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AddServerCertificateAssignment(string CertificationPathID) {
            AddServerCertificateAssignmentRequest inValue = new AddServerCertificateAssignmentRequest();
            inValue.CertificationPathID = CertificationPathID;
            AddServerCertificateAssignmentResponse retVal = ((GarriTor.Onvif.AdvancedSecurity.TLSServer)(this)).AddServerCertificateAssignment(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<AddServerCertificateAssignmentResponse> GarriTor.Onvif.AdvancedSecurity.TLSServer.AddServerCertificateAssignmentAsync(AddServerCertificateAssignmentRequest request) {
            return base.Channel.AddServerCertificateAssignmentAsync(request);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<AddServerCertificateAssignmentResponse> AddServerCertificateAssignmentAsync(string CertificationPathID) {
            AddServerCertificateAssignmentRequest inValue = new AddServerCertificateAssignmentRequest();
            inValue.CertificationPathID = CertificationPathID;
            return ((GarriTor.Onvif.AdvancedSecurity.TLSServer)(this)).AddServerCertificateAssignmentAsync(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RemoveServerCertificateAssignmentResponse GarriTor.Onvif.AdvancedSecurity.TLSServer.RemoveServerCertificateAssignment(RemoveServerCertificateAssignmentRequest request) {
            return base.Channel.RemoveServerCertificateAssignment(request);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RemoveServerCertificateAssignment(string CertificationPathID) {
            RemoveServerCertificateAssignmentRequest inValue = new RemoveServerCertificateAssignmentRequest();
            inValue.CertificationPathID = CertificationPathID;
            RemoveServerCertificateAssignmentResponse retVal = ((GarriTor.Onvif.AdvancedSecurity.TLSServer)(this)).RemoveServerCertificateAssignment(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RemoveServerCertificateAssignmentResponse> GarriTor.Onvif.AdvancedSecurity.TLSServer.RemoveServerCertificateAssignmentAsync(RemoveServerCertificateAssignmentRequest request) {
            return base.Channel.RemoveServerCertificateAssignmentAsync(request);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<RemoveServerCertificateAssignmentResponse> RemoveServerCertificateAssignmentAsync(string CertificationPathID) {
            RemoveServerCertificateAssignmentRequest inValue = new RemoveServerCertificateAssignmentRequest();
            inValue.CertificationPathID = CertificationPathID;
            return ((GarriTor.Onvif.AdvancedSecurity.TLSServer)(this)).RemoveServerCertificateAssignmentAsync(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ReplaceServerCertificateAssignmentResponse GarriTor.Onvif.AdvancedSecurity.TLSServer.ReplaceServerCertificateAssignment(ReplaceServerCertificateAssignmentRequest request) {
            return base.Channel.ReplaceServerCertificateAssignment(request);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ReplaceServerCertificateAssignment(string OldCertificationPathID, string NewCertificationPathID) {
            ReplaceServerCertificateAssignmentRequest inValue = new ReplaceServerCertificateAssignmentRequest();
            inValue.OldCertificationPathID = OldCertificationPathID;
            inValue.NewCertificationPathID = NewCertificationPathID;
            ReplaceServerCertificateAssignmentResponse retVal = ((GarriTor.Onvif.AdvancedSecurity.TLSServer)(this)).ReplaceServerCertificateAssignment(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ReplaceServerCertificateAssignmentResponse> GarriTor.Onvif.AdvancedSecurity.TLSServer.ReplaceServerCertificateAssignmentAsync(ReplaceServerCertificateAssignmentRequest request) {
            return base.Channel.ReplaceServerCertificateAssignmentAsync(request);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<ReplaceServerCertificateAssignmentResponse> ReplaceServerCertificateAssignmentAsync(string OldCertificationPathID, string NewCertificationPathID) {
            ReplaceServerCertificateAssignmentRequest inValue = new ReplaceServerCertificateAssignmentRequest();
            inValue.OldCertificationPathID = OldCertificationPathID;
            inValue.NewCertificationPathID = NewCertificationPathID;
            return ((GarriTor.Onvif.AdvancedSecurity.TLSServer)(this)).ReplaceServerCertificateAssignmentAsync(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAssignedServerCertificatesResponse GarriTor.Onvif.AdvancedSecurity.TLSServer.GetAssignedServerCertificates(GetAssignedServerCertificatesRequest request) {
            return base.Channel.GetAssignedServerCertificates(request);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string[] GetAssignedServerCertificates() {
            GetAssignedServerCertificatesRequest inValue = new GetAssignedServerCertificatesRequest();
            GetAssignedServerCertificatesResponse retVal = ((GarriTor.Onvif.AdvancedSecurity.TLSServer)(this)).GetAssignedServerCertificates(inValue);
            return retVal.CertificationPathID;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetAssignedServerCertificatesResponse> GarriTor.Onvif.AdvancedSecurity.TLSServer.GetAssignedServerCertificatesAsync(GetAssignedServerCertificatesRequest request) {
            return base.Channel.GetAssignedServerCertificatesAsync(request);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetAssignedServerCertificatesResponse> GetAssignedServerCertificatesAsync() {
            GetAssignedServerCertificatesRequest inValue = new GetAssignedServerCertificatesRequest();
            return ((GarriTor.Onvif.AdvancedSecurity.TLSServer)(this)).GetAssignedServerCertificatesAsync(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetClientAuthenticationRequired(bool clientAuthenticationRequired) {
            base.Channel.SetClientAuthenticationRequired(clientAuthenticationRequired);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task SetClientAuthenticationRequiredAsync(bool clientAuthenticationRequired) {
            return base.Channel.SetClientAuthenticationRequiredAsync(clientAuthenticationRequired);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool GetClientAuthenticationRequired() {
            return base.Channel.GetClientAuthenticationRequired();
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<bool> GetClientAuthenticationRequiredAsync() {
            return base.Channel.GetClientAuthenticationRequiredAsync();
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddCertPathValidationPolicyAssignmentResponse GarriTor.Onvif.AdvancedSecurity.TLSServer.AddCertPathValidationPolicyAssignment(AddCertPathValidationPolicyAssignmentRequest request) {
            return base.Channel.AddCertPathValidationPolicyAssignment(request);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AddCertPathValidationPolicyAssignment(string CertPathValidationPolicyID) {
            AddCertPathValidationPolicyAssignmentRequest inValue = new AddCertPathValidationPolicyAssignmentRequest();
            inValue.CertPathValidationPolicyID = CertPathValidationPolicyID;
            AddCertPathValidationPolicyAssignmentResponse retVal = ((GarriTor.Onvif.AdvancedSecurity.TLSServer)(this)).AddCertPathValidationPolicyAssignment(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<AddCertPathValidationPolicyAssignmentResponse> GarriTor.Onvif.AdvancedSecurity.TLSServer.AddCertPathValidationPolicyAssignmentAsync(AddCertPathValidationPolicyAssignmentRequest request) {
            return base.Channel.AddCertPathValidationPolicyAssignmentAsync(request);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<AddCertPathValidationPolicyAssignmentResponse> AddCertPathValidationPolicyAssignmentAsync(string CertPathValidationPolicyID) {
            AddCertPathValidationPolicyAssignmentRequest inValue = new AddCertPathValidationPolicyAssignmentRequest();
            inValue.CertPathValidationPolicyID = CertPathValidationPolicyID;
            return ((GarriTor.Onvif.AdvancedSecurity.TLSServer)(this)).AddCertPathValidationPolicyAssignmentAsync(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RemoveCertPathValidationPolicyAssignmentResponse GarriTor.Onvif.AdvancedSecurity.TLSServer.RemoveCertPathValidationPolicyAssignment(RemoveCertPathValidationPolicyAssignmentRequest request) {
            return base.Channel.RemoveCertPathValidationPolicyAssignment(request);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RemoveCertPathValidationPolicyAssignment(string CertPathValidationPolicyID) {
            RemoveCertPathValidationPolicyAssignmentRequest inValue = new RemoveCertPathValidationPolicyAssignmentRequest();
            inValue.CertPathValidationPolicyID = CertPathValidationPolicyID;
            RemoveCertPathValidationPolicyAssignmentResponse retVal = ((GarriTor.Onvif.AdvancedSecurity.TLSServer)(this)).RemoveCertPathValidationPolicyAssignment(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RemoveCertPathValidationPolicyAssignmentResponse> GarriTor.Onvif.AdvancedSecurity.TLSServer.RemoveCertPathValidationPolicyAssignmentAsync(RemoveCertPathValidationPolicyAssignmentRequest request) {
            return base.Channel.RemoveCertPathValidationPolicyAssignmentAsync(request);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<RemoveCertPathValidationPolicyAssignmentResponse> RemoveCertPathValidationPolicyAssignmentAsync(string CertPathValidationPolicyID) {
            RemoveCertPathValidationPolicyAssignmentRequest inValue = new RemoveCertPathValidationPolicyAssignmentRequest();
            inValue.CertPathValidationPolicyID = CertPathValidationPolicyID;
            return ((GarriTor.Onvif.AdvancedSecurity.TLSServer)(this)).RemoveCertPathValidationPolicyAssignmentAsync(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ReplaceCertPathValidationPolicyAssignmentResponse GarriTor.Onvif.AdvancedSecurity.TLSServer.ReplaceCertPathValidationPolicyAssignment(ReplaceCertPathValidationPolicyAssignmentRequest request) {
            return base.Channel.ReplaceCertPathValidationPolicyAssignment(request);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ReplaceCertPathValidationPolicyAssignment(string OldCertPathValidationPolicyID, string NewCertPathValidationPolicyID) {
            ReplaceCertPathValidationPolicyAssignmentRequest inValue = new ReplaceCertPathValidationPolicyAssignmentRequest();
            inValue.OldCertPathValidationPolicyID = OldCertPathValidationPolicyID;
            inValue.NewCertPathValidationPolicyID = NewCertPathValidationPolicyID;
            ReplaceCertPathValidationPolicyAssignmentResponse retVal = ((GarriTor.Onvif.AdvancedSecurity.TLSServer)(this)).ReplaceCertPathValidationPolicyAssignment(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ReplaceCertPathValidationPolicyAssignmentResponse> GarriTor.Onvif.AdvancedSecurity.TLSServer.ReplaceCertPathValidationPolicyAssignmentAsync(ReplaceCertPathValidationPolicyAssignmentRequest request) {
            return base.Channel.ReplaceCertPathValidationPolicyAssignmentAsync(request);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<ReplaceCertPathValidationPolicyAssignmentResponse> ReplaceCertPathValidationPolicyAssignmentAsync(string OldCertPathValidationPolicyID, string NewCertPathValidationPolicyID) {
            ReplaceCertPathValidationPolicyAssignmentRequest inValue = new ReplaceCertPathValidationPolicyAssignmentRequest();
            inValue.OldCertPathValidationPolicyID = OldCertPathValidationPolicyID;
            inValue.NewCertPathValidationPolicyID = NewCertPathValidationPolicyID;
            return ((GarriTor.Onvif.AdvancedSecurity.TLSServer)(this)).ReplaceCertPathValidationPolicyAssignmentAsync(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAssignedCertPathValidationPoliciesResponse GarriTor.Onvif.AdvancedSecurity.TLSServer.GetAssignedCertPathValidationPolicies(GetAssignedCertPathValidationPoliciesRequest request) {
            return base.Channel.GetAssignedCertPathValidationPolicies(request);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string[] GetAssignedCertPathValidationPolicies() {
            GetAssignedCertPathValidationPoliciesRequest inValue = new GetAssignedCertPathValidationPoliciesRequest();
            GetAssignedCertPathValidationPoliciesResponse retVal = ((GarriTor.Onvif.AdvancedSecurity.TLSServer)(this)).GetAssignedCertPathValidationPolicies(inValue);
            return retVal.CertPathValidationPolicyID;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetAssignedCertPathValidationPoliciesResponse> GarriTor.Onvif.AdvancedSecurity.TLSServer.GetAssignedCertPathValidationPoliciesAsync(GetAssignedCertPathValidationPoliciesRequest request) {
            return base.Channel.GetAssignedCertPathValidationPoliciesAsync(request);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetAssignedCertPathValidationPoliciesResponse> GetAssignedCertPathValidationPoliciesAsync() {
            GetAssignedCertPathValidationPoliciesRequest inValue = new GetAssignedCertPathValidationPoliciesRequest();
            return ((GarriTor.Onvif.AdvancedSecurity.TLSServer)(this)).GetAssignedCertPathValidationPoliciesAsync(inValue);
        }
    }
}
