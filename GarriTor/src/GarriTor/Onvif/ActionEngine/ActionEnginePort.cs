using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Threading.Tasks;

namespace GarriTor.Onvif.ActionEngine
{
    [ServiceContract(Namespace = "http://www.onvif.org/ver10/actionengine/wsdl", ConfigurationName = "Onvif.ActionEngine.ActionEnginePort")]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public interface ActionEnginePort
    {
        [OperationContract(Action = "http://www.onvif.org/ver10/actionengine/wsdl/GetSupportedActions", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "SupportedActions")]
        SupportedActions GetSupportedActions();

        [OperationContract(Action = "http://www.onvif.org/ver10/actionengine/wsdl/GetSupportedActions", ReplyAction = "*")]
        [return: MessageParameter(Name = "SupportedActions")]
        Task<SupportedActions> GetSupportedActionsAsync();

        [OperationContract(Action = "http://www.onvif.org/ver10/actionengine/wsdl/GetActions", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "Action")]
        GetActionsResponse GetActions(GetActionsRequest request);

        [OperationContract(Action = "http://www.onvif.org/ver10/actionengine/wsdl/GetActions", ReplyAction = "*")]
        Task<GetActionsResponse> GetActionsAsync(GetActionsRequest request);

        [OperationContract(Action = "http://www.onvif.org/ver10/actionengine/wsdl/CreateActions", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        CreateActionsResponse CreateActions(CreateActionsRequest request);

        [OperationContract(Action = "http://www.onvif.org/ver10/actionengine/wsdl/CreateActions", ReplyAction = "*")]
        Task<CreateActionsResponse> CreateActionsAsync(CreateActionsRequest request);

        [OperationContract(Action = "http://www.onvif.org/ver10/actionengine/wsdl/DeleteActions", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DeleteActionsResponse DeleteActions(DeleteActionsRequest request);

        [OperationContract(Action = "http://www.onvif.org/ver10/actionengine/wsdl/DeleteActions", ReplyAction = "*")]
        Task<DeleteActionsResponse> DeleteActionsAsync(DeleteActionsRequest request);

        [OperationContract(Action = "http://www.onvif.org/ver10/actionengine/wsdl/ModifyActions", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        ModifyActionsResponse ModifyActions(ModifyActionsRequest request);

        [OperationContract(Action = "http://www.onvif.org/ver10/actionengine/wsdl/ModifyActions", ReplyAction = "*")]
        Task<ModifyActionsResponse> ModifyActionsAsync(ModifyActionsRequest request);

        [OperationContract(Action = "http://www.onvif.org/ver10/actionengine/wsdl/GetServiceCapabilities", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "Capabilities")]
        ActionEngineCapabilities GetServiceCapabilities();

        [OperationContract(Action = "http://www.onvif.org/ver10/actionengine/wsdl/GetServiceCapabilities", ReplyAction = "*")]
        [return: MessageParameter(Name = "Capabilities")]
        Task<ActionEngineCapabilities> GetServiceCapabilitiesAsync();

        [OperationContract(Action = "http://www.onvif.org/ver10/actionengine/wsdl/GetActionTriggers", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "ActionTrigger")]
        GetActionTriggersResponse GetActionTriggers(GetActionTriggersRequest request);

        [OperationContract(Action = "http://www.onvif.org/ver10/actionengine/wsdl/GetActionTriggers", ReplyAction = "*")]
        Task<GetActionTriggersResponse> GetActionTriggersAsync(GetActionTriggersRequest request);

        [OperationContract(Action = "http://www.onvif.org/ver10/actionengine/wsdl/CreateActionTriggers", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        CreateActionTriggersResponse CreateActionTriggers(CreateActionTriggersRequest request);

        [OperationContract(Action = "http://www.onvif.org/ver10/actionengine/wsdl/CreateActionTriggers", ReplyAction = "*")]
        Task<CreateActionTriggersResponse> CreateActionTriggersAsync(CreateActionTriggersRequest request);

        [OperationContract(Action = "http://www.onvif.org/ver10/actionengine/wsdl/DeleteActionTriggers", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DeleteActionTriggersResponse DeleteActionTriggers(DeleteActionTriggersRequest request);

        [OperationContract(Action = "http://www.onvif.org/ver10/actionengine/wsdl/DeleteActionTriggers", ReplyAction = "*")]
        Task<DeleteActionTriggersResponse> DeleteActionTriggersAsync(DeleteActionTriggersRequest request);

        [OperationContract(Action = "http://www.onvif.org/ver10/actionengine/wsdl/ModifyActionTriggers", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        ModifyActionTriggersResponse ModifyActionTriggers(ModifyActionTriggersRequest request);

        [OperationContract(Action = "http://www.onvif.org/ver10/actionengine/wsdl/ModifyActionTriggers", ReplyAction = "*")]
        Task<ModifyActionTriggersResponse> ModifyActionTriggersAsync(ModifyActionTriggersRequest request);
    }
}
