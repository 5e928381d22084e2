using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using GarriTor.Onvif.AnalyticsDevice;

namespace GarriTor.Onvif.Analytics
{
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    public class AnalyticsEnginePortClient : ClientBase<AnalyticsEnginePort>, AnalyticsEnginePort
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AnalyticsEnginePortClient()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AnalyticsEnginePortClient(string endpointConfigurationName) : base(endpointConfigurationName)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AnalyticsEnginePortClient(string endpointConfigurationName, string remoteAddress) : base(endpointConfigurationName, remoteAddress)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AnalyticsEnginePortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : base(endpointConfigurationName, remoteAddress)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AnalyticsEnginePortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Capabilities GetServiceCapabilities()
        {
            return Channel.GetServiceCapabilities();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<Capabilities> GetServiceCapabilitiesAsync()
        {
            return Channel.GetServiceCapabilitiesAsync();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SupportedAnalyticsModules GetSupportedAnalyticsModules(string ConfigurationToken)
        {
            return Channel.GetSupportedAnalyticsModules(ConfigurationToken);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<SupportedAnalyticsModules> GetSupportedAnalyticsModulesAsync(string ConfigurationToken)
        {
            return Channel.GetSupportedAnalyticsModulesAsync(ConfigurationToken);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        CreateAnalyticsModulesResponse AnalyticsEnginePort.CreateAnalyticsModules(CreateAnalyticsModulesRequest request)
        {
            return Channel.CreateAnalyticsModules(request);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateAnalyticsModules(string ConfigurationToken, Config[] AnalyticsModule)
        {
            CreateAnalyticsModulesRequest inValue = new CreateAnalyticsModulesRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.AnalyticsModule = AnalyticsModule;
            ((AnalyticsEnginePort)(this)).CreateAnalyticsModules(inValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<CreateAnalyticsModulesResponse> AnalyticsEnginePort.CreateAnalyticsModulesAsync(CreateAnalyticsModulesRequest request)
        {
            return Channel.CreateAnalyticsModulesAsync(request);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<CreateAnalyticsModulesResponse> CreateAnalyticsModulesAsync(string ConfigurationToken, Config[] AnalyticsModule)
        {
            CreateAnalyticsModulesRequest inValue = new CreateAnalyticsModulesRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.AnalyticsModule = AnalyticsModule;
            return ((AnalyticsEnginePort)(this)).CreateAnalyticsModulesAsync(inValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        DeleteAnalyticsModulesResponse AnalyticsEnginePort.DeleteAnalyticsModules(DeleteAnalyticsModulesRequest request)
        {
            return Channel.DeleteAnalyticsModules(request);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeleteAnalyticsModules(string ConfigurationToken, string[] AnalyticsModuleName)
        {
            DeleteAnalyticsModulesRequest inValue = new DeleteAnalyticsModulesRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.AnalyticsModuleName = AnalyticsModuleName;
            ((AnalyticsEnginePort)(this)).DeleteAnalyticsModules(inValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<DeleteAnalyticsModulesResponse> AnalyticsEnginePort.DeleteAnalyticsModulesAsync(DeleteAnalyticsModulesRequest request)
        {
            return Channel.DeleteAnalyticsModulesAsync(request);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<DeleteAnalyticsModulesResponse> DeleteAnalyticsModulesAsync(string ConfigurationToken, string[] AnalyticsModuleName)
        {
            DeleteAnalyticsModulesRequest inValue = new DeleteAnalyticsModulesRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.AnalyticsModuleName = AnalyticsModuleName;
            return ((AnalyticsEnginePort)(this)).DeleteAnalyticsModulesAsync(inValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetAnalyticsModulesResponse AnalyticsEnginePort.GetAnalyticsModules(GetAnalyticsModulesRequest request)
        {
            return Channel.GetAnalyticsModules(request);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Config[] GetAnalyticsModules(string ConfigurationToken)
        {
            GetAnalyticsModulesRequest inValue = new GetAnalyticsModulesRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            GetAnalyticsModulesResponse retVal = ((AnalyticsEnginePort)(this)).GetAnalyticsModules(inValue);
            return retVal.AnalyticsModule;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<GetAnalyticsModulesResponse> AnalyticsEnginePort.GetAnalyticsModulesAsync(GetAnalyticsModulesRequest request)
        {
            return Channel.GetAnalyticsModulesAsync(request);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<GetAnalyticsModulesResponse> GetAnalyticsModulesAsync(string ConfigurationToken)
        {
            GetAnalyticsModulesRequest inValue = new GetAnalyticsModulesRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            return ((AnalyticsEnginePort)(this)).GetAnalyticsModulesAsync(inValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        ModifyAnalyticsModulesResponse AnalyticsEnginePort.ModifyAnalyticsModules(ModifyAnalyticsModulesRequest request)
        {
            return Channel.ModifyAnalyticsModules(request);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ModifyAnalyticsModules(string ConfigurationToken, Config[] AnalyticsModule)
        {
            ModifyAnalyticsModulesRequest inValue = new ModifyAnalyticsModulesRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.AnalyticsModule = AnalyticsModule;
            ((AnalyticsEnginePort)(this)).ModifyAnalyticsModules(inValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<ModifyAnalyticsModulesResponse> AnalyticsEnginePort.ModifyAnalyticsModulesAsync(ModifyAnalyticsModulesRequest request)
        {
            return Channel.ModifyAnalyticsModulesAsync(request);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<ModifyAnalyticsModulesResponse> ModifyAnalyticsModulesAsync(string ConfigurationToken, Config[] AnalyticsModule)
        {
            ModifyAnalyticsModulesRequest inValue = new ModifyAnalyticsModulesRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.AnalyticsModule = AnalyticsModule;
            return ((AnalyticsEnginePort)(this)).ModifyAnalyticsModulesAsync(inValue);
        }
    }
}
