using System;
using System.ServiceModel;
using System.Threading.Tasks;

namespace GALVETIX.SLM.ActivationServiceCaller.ActivationService
{
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(ConfigurationName = "ActivationService.IRestoreProducts", SessionMode = SessionMode.Required)]
    public interface IRestoreProducts
    {
        [OperationContract(Action = "http://tempuri.org/IRestoreProducts/RestoreProducts",
            ReplyAction = "http://tempuri.org/IRestoreProducts/RestoreProductsResponse")]
        byte[] RestoreProducts(byte[] deviceInfo, Guid licenseKey);

        [OperationContract(Action = "http://tempuri.org/IRestoreProducts/RestoreProducts",
            ReplyAction = "http://tempuri.org/IRestoreProducts/RestoreProductsResponse")]
        Task<byte[]> RestoreProductsAsync(byte[] deviceInfo, Guid licenseKey);

        [OperationContract(IsInitiating = false, Action = "http://tempuri.org/IRestoreProducts/IsRestoringSuccess",
            ReplyAction = "http://tempuri.org/IRestoreProducts/IsRestoringSuccessResponse")]
        void IsRestoringSuccess([MessageParameter(Name = "isRestoringSuccess")] Boolean isRestoringSuccess1);

        [OperationContract(IsInitiating = false, Action = "http://tempuri.org/IRestoreProducts/IsRestoringSuccess",
            ReplyAction = "http://tempuri.org/IRestoreProducts/IsRestoringSuccessResponse")]
        Task IsRestoringSuccessAsync(Boolean isRestoringSuccess);

        [OperationContract(IsInitiating = false, IsTerminating = true,
            Action = "http://tempuri.org/IRestoreProducts/CloseRestoreProductsSession",
            ReplyAction = "http://tempuri.org/IRestoreProducts/CloseRestoreProductsSessionResponse")]
        void CloseRestoreProductsSession();

        [OperationContract(IsInitiating = false, IsTerminating = true,
            Action = "http://tempuri.org/IRestoreProducts/CloseRestoreProductsSession",
            ReplyAction = "http://tempuri.org/IRestoreProducts/CloseRestoreProductsSessionResponse")]
        Task CloseRestoreProductsSessionAsync();
    }
}
