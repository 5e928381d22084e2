using System;
using System.ServiceModel;
using System.Threading.Tasks;

namespace GALVETIX.SLM.ActivationServiceCaller.ActivationService
{
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(ConfigurationName = "ActivationService.IActivationDemo", SessionMode = SessionMode.Required)]
    public interface IActivationDemo
    {
        [OperationContract(Action = "http://tempuri.org/IActivationDemo/ActivateDemo",
            ReplyAction = "http://tempuri.org/IActivationDemo/ActivateDemoResponse")]
        byte[] ActivateDemo(byte[] deviceInfo, Guid licenseKey);

        [OperationContract(Action = "http://tempuri.org/IActivationDemo/ActivateDemo",
            ReplyAction = "http://tempuri.org/IActivationDemo/ActivateDemoResponse")]
        Task<byte[]> ActivateDemoAsync(byte[] deviceInfo, Guid licenseKey);

        [OperationContract(IsInitiating = false, Action = "http://tempuri.org/IActivationDemo/IsActivationDemoSuccess",
            ReplyAction = "http://tempuri.org/IActivationDemo/IsActivationDemoSuccessResponse")]
        void IsActivationDemoSuccess([MessageParameter(Name = "isActivationDemoSuccess")] Boolean isActivationDemoSuccess1);

        [OperationContract(IsInitiating = false, Action = "http://tempuri.org/IActivationDemo/IsActivationDemoSuccess",
            ReplyAction = "http://tempuri.org/IActivationDemo/IsActivationDemoSuccessResponse")]
        Task IsActivationDemoSuccessAsync(Boolean isActivationDemoSuccess);

        [OperationContract(IsInitiating = false, IsTerminating = true,
            Action = "http://tempuri.org/IActivationDemo/CloseActivationDemoSession",
            ReplyAction = "http://tempuri.org/IActivationDemo/CloseActivationDemoSessionResponse")]
        void CloseActivationDemoSession();

        [OperationContract(IsInitiating = false, IsTerminating = true,
            Action = "http://tempuri.org/IActivationDemo/CloseActivationDemoSession",
            ReplyAction = "http://tempuri.org/IActivationDemo/CloseActivationDemoSessionResponse")]
        Task CloseActivationDemoSessionAsync();
    }
}
