namespace GarriTor.Onvif.ActionEngine
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ServiceModel;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;
    using System.ComponentModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "DeleteActions", WrapperNamespace = "http://www.onvif.org/ver10/actionengine/wsdl", IsWrapped = true)]
    public class DeleteActionsRequest
    {

        [XmlElementAttribute("Token")]
        [MessageBodyMember(Namespace = "http://www.onvif.org/ver10/actionengine/wsdl", Order = 0)]
        public string[] Token;

        public DeleteActionsRequest()
        {
        }

        public DeleteActionsRequest(string[] Token)
        {
            this.Token = Token;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "DeleteActionsResponse", WrapperNamespace = "http://www.onvif.org/ver10/actionengine/wsdl", IsWrapped = true)]
    public class DeleteActionsResponse
    {

        public DeleteActionsResponse()
        {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "ModifyActions", WrapperNamespace = "http://www.onvif.org/ver10/actionengine/wsdl", IsWrapped = true)]
    public class ModifyActionsRequest
    {

        [XmlElementAttribute("Action")]
        [MessageBodyMember(Namespace = "http://www.onvif.org/ver10/actionengine/wsdl", Order = 0)]
        public Action[] Action;

        public ModifyActionsRequest()
        {
        }

        public ModifyActionsRequest(Action[] Action)
        {
            this.Action = Action;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "ModifyActionsResponse", WrapperNamespace = "http://www.onvif.org/ver10/actionengine/wsdl", IsWrapped = true)]
    public class ModifyActionsResponse
    {

        public ModifyActionsResponse()
        {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "GetActionTriggers", WrapperNamespace = "http://www.onvif.org/ver10/actionengine/wsdl", IsWrapped = true)]
    public class GetActionTriggersRequest
    {

        public GetActionTriggersRequest()
        {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "GetActionTriggersResponse", WrapperNamespace = "http://www.onvif.org/ver10/actionengine/wsdl", IsWrapped = true)]
    public class GetActionTriggersResponse
    {

        [XmlElementAttribute("ActionTrigger")]
        [MessageBodyMember(Namespace = "http://www.onvif.org/ver10/actionengine/wsdl", Order = 0)]
        public ActionTrigger[] ActionTrigger;

        public GetActionTriggersResponse()
        {
        }

        public GetActionTriggersResponse(ActionTrigger[] ActionTrigger)
        {
            this.ActionTrigger = ActionTrigger;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [MessageContract(WrapperName = "CreateActionTriggers", WrapperNamespace = "http://www.onvif.org/ver10/actionengine/wsdl", IsWrapped = true)]
    public class CreateActionTriggersRequest
    {

        [XmlElementAttribute("ActionTrigger")]
        [MessageBodyMember(Namespace = "http://www.onvif.org/ver10/actionengine/wsdl", Order = 0)]
        public ActionTriggerConfiguration[] ActionTrigger;

        public CreateActionTriggersRequest()
        {
        }

        public CreateActionTriggersRequest(ActionTriggerConfiguration[] ActionTrigger)
        {
            this.ActionTrigger = ActionTrigger;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [MessageContract(WrapperName = "CreateActionTriggersResponse", WrapperNamespace = "http://www.onvif.org/ver10/actionengine/wsdl", IsWrapped = true)]
    public class CreateActionTriggersResponse
    {

        [XmlElementAttribute("ActionTrigger")]
        [MessageBodyMember(Namespace = "http://www.onvif.org/ver10/actionengine/wsdl", Order = 0)]
        public ActionTrigger[] ActionTrigger;

        public CreateActionTriggersResponse()
        {
        }

        public CreateActionTriggersResponse(ActionTrigger[] ActionTrigger)
        {
            this.ActionTrigger = ActionTrigger;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "DeleteActionTriggers", WrapperNamespace = "http://www.onvif.org/ver10/actionengine/wsdl", IsWrapped = true)]
    public class DeleteActionTriggersRequest
    {

        [XmlElementAttribute("Token")]
        [MessageBodyMember(Namespace = "http://www.onvif.org/ver10/actionengine/wsdl", Order = 0)]
        public string[] Token;

        public DeleteActionTriggersRequest()
        {
        }

        public DeleteActionTriggersRequest(string[] Token)
        {
            this.Token = Token;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "DeleteActionTriggersResponse", WrapperNamespace = "http://www.onvif.org/ver10/actionengine/wsdl", IsWrapped = true)]
    public class DeleteActionTriggersResponse
    {

        public DeleteActionTriggersResponse()
        {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "ModifyActionTriggers", WrapperNamespace = "http://www.onvif.org/ver10/actionengine/wsdl", IsWrapped = true)]
    public class ModifyActionTriggersRequest
    {

        [XmlElementAttribute("ActionTrigger")]
        [MessageBodyMember(Namespace = "http://www.onvif.org/ver10/actionengine/wsdl", Order = 0)]
        public ActionTrigger[] ActionTrigger;

        public ModifyActionTriggersRequest()
        {
        }

        public ModifyActionTriggersRequest(ActionTrigger[] ActionTrigger)
        {
            this.ActionTrigger = ActionTrigger;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "ModifyActionTriggersResponse", WrapperNamespace = "http://www.onvif.org/ver10/actionengine/wsdl", IsWrapped = true)]
    public class ModifyActionTriggersResponse
    {

        public ModifyActionTriggersResponse()
        {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    public class ActionEnginePortClient : ClientBase<ActionEnginePort>, ActionEnginePort
    {

        public ActionEnginePortClient()
        {
        }

        public ActionEnginePortClient(string endpointConfigurationName)
            : base(endpointConfigurationName)
        {
        }

        public ActionEnginePortClient(string endpointConfigurationName, string remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public ActionEnginePortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public ActionEnginePortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public SupportedActions GetSupportedActions()
        {
            return base.Channel.GetSupportedActions();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Task<SupportedActions> GetSupportedActionsAsync()
        {
            return base.Channel.GetSupportedActionsAsync();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetActionsResponse ActionEnginePort.GetActions(GetActionsRequest request)
        {
            return base.Channel.GetActions(request);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Action[] GetActions()
        {
            GetActionsRequest inValue = new GetActionsRequest();
            GetActionsResponse retVal = ((ActionEnginePort)(this)).GetActions(inValue);
            return retVal.Action;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<GetActionsResponse> ActionEnginePort.GetActionsAsync(GetActionsRequest request)
        {
            return base.Channel.GetActionsAsync(request);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Task<GetActionsResponse> GetActionsAsync()
        {
            GetActionsRequest inValue = new GetActionsRequest();
            return ((ActionEnginePort)(this)).GetActionsAsync(inValue);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        CreateActionsResponse ActionEnginePort.CreateActions(CreateActionsRequest request)
        {
            return base.Channel.CreateActions(request);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Action[] CreateActions(ActionConfiguration[] Action)
        {
            CreateActionsRequest inValue = new CreateActionsRequest();
            inValue.Action = Action;
            CreateActionsResponse retVal = ((ActionEnginePort)(this)).CreateActions(inValue);
            return retVal.Action;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Task<CreateActionsResponse> CreateActionsAsync(CreateActionsRequest request)
        {
            return base.Channel.CreateActionsAsync(request);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        DeleteActionsResponse ActionEnginePort.DeleteActions(DeleteActionsRequest request)
        {
            return base.Channel.DeleteActions(request);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void DeleteActions(string[] Token)
        {
            DeleteActionsRequest inValue = new DeleteActionsRequest();
            inValue.Token = Token;
            ((ActionEnginePort)(this)).DeleteActions(inValue);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<DeleteActionsResponse> ActionEnginePort.DeleteActionsAsync(DeleteActionsRequest request)
        {
            return base.Channel.DeleteActionsAsync(request);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Task<DeleteActionsResponse> DeleteActionsAsync(string[] Token)
        {
            DeleteActionsRequest inValue = new DeleteActionsRequest();
            inValue.Token = Token;
            return ((ActionEnginePort)(this)).DeleteActionsAsync(inValue);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        ModifyActionsResponse ActionEnginePort.ModifyActions(ModifyActionsRequest request)
        {
            return base.Channel.ModifyActions(request);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void ModifyActions(Action[] Action)
        {
            ModifyActionsRequest inValue = new ModifyActionsRequest();
            inValue.Action = Action;
            ((ActionEnginePort)(this)).ModifyActions(inValue);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<ModifyActionsResponse> ActionEnginePort.ModifyActionsAsync(ModifyActionsRequest request)
        {
            return base.Channel.ModifyActionsAsync(request);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Task<ModifyActionsResponse> ModifyActionsAsync(Action[] Action)
        {
            ModifyActionsRequest inValue = new ModifyActionsRequest();
            inValue.Action = Action;
            return ((ActionEnginePort)(this)).ModifyActionsAsync(inValue);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public ActionEngineCapabilities GetServiceCapabilities()
        {
            return base.Channel.GetServiceCapabilities();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Task<ActionEngineCapabilities> GetServiceCapabilitiesAsync()
        {
            return base.Channel.GetServiceCapabilitiesAsync();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetActionTriggersResponse ActionEnginePort.GetActionTriggers(GetActionTriggersRequest request)
        {
            return base.Channel.GetActionTriggers(request);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public ActionTrigger[] GetActionTriggers()
        {
            GetActionTriggersRequest inValue = new GetActionTriggersRequest();
            GetActionTriggersResponse retVal = ((ActionEnginePort)(this)).GetActionTriggers(inValue);
            return retVal.ActionTrigger;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<GetActionTriggersResponse> ActionEnginePort.GetActionTriggersAsync(GetActionTriggersRequest request)
        {
            return base.Channel.GetActionTriggersAsync(request);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Task<GetActionTriggersResponse> GetActionTriggersAsync()
        {
            GetActionTriggersRequest inValue = new GetActionTriggersRequest();
            return ((ActionEnginePort)(this)).GetActionTriggersAsync(inValue);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        CreateActionTriggersResponse ActionEnginePort.CreateActionTriggers(CreateActionTriggersRequest request)
        {
            return base.Channel.CreateActionTriggers(request);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public ActionTrigger[] CreateActionTriggers(ActionTriggerConfiguration[] ActionTrigger)
        {
            CreateActionTriggersRequest inValue = new CreateActionTriggersRequest();
            inValue.ActionTrigger = ActionTrigger;
            CreateActionTriggersResponse retVal = ((ActionEnginePort)(this)).CreateActionTriggers(inValue);
            return retVal.ActionTrigger;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Task<CreateActionTriggersResponse> CreateActionTriggersAsync(CreateActionTriggersRequest request)
        {
            return base.Channel.CreateActionTriggersAsync(request);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        DeleteActionTriggersResponse ActionEnginePort.DeleteActionTriggers(DeleteActionTriggersRequest request)
        {
            return base.Channel.DeleteActionTriggers(request);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void DeleteActionTriggers(string[] Token)
        {
            DeleteActionTriggersRequest inValue = new DeleteActionTriggersRequest();
            inValue.Token = Token;
            ((ActionEnginePort)(this)).DeleteActionTriggers(inValue);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<DeleteActionTriggersResponse> ActionEnginePort.DeleteActionTriggersAsync(DeleteActionTriggersRequest request)
        {
            return base.Channel.DeleteActionTriggersAsync(request);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Task<DeleteActionTriggersResponse> DeleteActionTriggersAsync(string[] Token)
        {
            DeleteActionTriggersRequest inValue = new DeleteActionTriggersRequest();
            inValue.Token = Token;
            return ((ActionEnginePort)(this)).DeleteActionTriggersAsync(inValue);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        ModifyActionTriggersResponse ActionEnginePort.ModifyActionTriggers(ModifyActionTriggersRequest request)
        {
            return base.Channel.ModifyActionTriggers(request);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void ModifyActionTriggers(ActionTrigger[] ActionTrigger)
        {
            ModifyActionTriggersRequest inValue = new ModifyActionTriggersRequest();
            inValue.ActionTrigger = ActionTrigger;
            ((ActionEnginePort)(this)).ModifyActionTriggers(inValue);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<ModifyActionTriggersResponse> ActionEnginePort.ModifyActionTriggersAsync(ModifyActionTriggersRequest request)
        {
            return base.Channel.ModifyActionTriggersAsync(request);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Task<ModifyActionTriggersResponse> ModifyActionTriggersAsync(ActionTrigger[] ActionTrigger)
        {
            ModifyActionTriggersRequest inValue = new ModifyActionTriggersRequest();
            inValue.ActionTrigger = ActionTrigger;
            return ((ActionEnginePort)(this)).ModifyActionTriggersAsync(inValue);
        }
    }
}
