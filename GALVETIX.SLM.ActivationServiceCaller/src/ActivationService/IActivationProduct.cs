using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading.Tasks;

namespace GALVETIX.SLM.ActivationServiceCaller.ActivationService
{
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(ConfigurationName = "ActivationService.IActivationProduct", SessionMode = SessionMode.Required)]
    public interface IActivationProduct
    {
        [OperationContract(Action = "http://tempuri.org/IActivationProduct/ActivateProducts",
            ReplyAction = "http://tempuri.org/IActivationProduct/ActivateProductsResponse")]
        byte[] ActivateProducts(List<int> productUniqueIds, byte[] deviceInfo, Guid licenseKey);

        [OperationContract(Action = "http://tempuri.org/IActivationProduct/ActivateProducts",
            ReplyAction = "http://tempuri.org/IActivationProduct/ActivateProductsResponse")]
        Task<byte[]> ActivateProductsAsync(List<int> productUniqueIds, byte[] deviceInfo, Guid licenseKey);

        [OperationContract(IsInitiating = false, Action = "http://tempuri.org/IActivationProduct/ConfirmActivation",
            ReplyAction = "http://tempuri.org/IActivationProduct/ConfirmActivationResponse")]
        Boolean ConfirmActivation();

        [OperationContract(IsInitiating = false, Action = "http://tempuri.org/IActivationProduct/ConfirmActivation",
            ReplyAction = "http://tempuri.org/IActivationProduct/ConfirmActivationResponse")]
        Task<Boolean> ConfirmActivationAsync();

        [OperationContract(IsInitiating = false, IsTerminating = true,
            Action = "http://tempuri.org/IActivationProduct/CloseActivationProductSession",
            ReplyAction = "http://tempuri.org/IActivationProduct/CloseActivationProductSessionResponse")]
        void CloseActivationProductSession();

        [OperationContract(IsInitiating = false, IsTerminating = true,
            Action = "http://tempuri.org/IActivationProduct/CloseActivationProductSession",
            ReplyAction = "http://tempuri.org/IActivationProduct/CloseActivationProductSessionResponse")]
        Task CloseActivationProductSessionAsync();
    }
}
