using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading.Tasks;
using GALVETIX.SLM.CustomModels.Entities;

namespace GALVETIX.SLM.ActivationServiceCaller.ActivationService
{
    // The clients of the four service contracts. Each takes its endpoint from the calling program's
    // configuration under the contract's ConfigurationName and forwards every call to its Channel.
    // The task-based calls run the synchronous operation on the thread pool: Mono's WCF cannot send
    // a Task-returning operation as the same message as its synchronous twin.

    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class ActivationDemoClient : ClientBase<IActivationDemo>, IActivationDemo
    {
        public byte[] ActivateDemo(byte[] deviceInfo, Guid licenseKey)
        {
            return Channel.ActivateDemo(deviceInfo, licenseKey);
        }

        public Task<byte[]> ActivateDemoAsync(byte[] deviceInfo, Guid licenseKey)
        {
            return Task.Run(() => ActivateDemo(deviceInfo, licenseKey));
        }

        public void IsActivationDemoSuccess(bool isActivationDemoSuccess1)
        {
            Channel.IsActivationDemoSuccess(isActivationDemoSuccess1);
        }

        public Task IsActivationDemoSuccessAsync(bool isActivationDemoSuccess)
        {
            return Task.Run(() => IsActivationDemoSuccess(isActivationDemoSuccess));
        }

        public void CloseActivationDemoSession()
        {
            Channel.CloseActivationDemoSession();
        }

        public Task CloseActivationDemoSessionAsync()
        {
            return Task.Run(() => CloseActivationDemoSession());
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class ActivationProductClient : ClientBase<IActivationProduct>, IActivationProduct
    {
        public byte[] ActivateProducts(List<int> productUniqueIds, byte[] deviceInfo, Guid licenseKey)
        {
            return Channel.ActivateProducts(productUniqueIds, deviceInfo, licenseKey);
        }

        public Task<byte[]> ActivateProductsAsync(List<int> productUniqueIds, byte[] deviceInfo, Guid licenseKey)
        {
            return Task.Run(() => ActivateProducts(productUniqueIds, deviceInfo, licenseKey));
        }

        public bool ConfirmActivation()
        {
            return Channel.ConfirmActivation();
        }

        public Task<bool> ConfirmActivationAsync()
        {
            return Task.Run(() => ConfirmActivation());
        }

        public void CloseActivationProductSession()
        {
            Channel.CloseActivationProductSession();
        }

        public Task CloseActivationProductSessionAsync()
        {
            return Task.Run(() => CloseActivationProductSession());
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class RestoreProductsClient : ClientBase<IRestoreProducts>, IRestoreProducts
    {
        public byte[] RestoreProducts(byte[] deviceInfo, Guid licenseKey)
        {
            return Channel.RestoreProducts(deviceInfo, licenseKey);
        }

        public Task<byte[]> RestoreProductsAsync(byte[] deviceInfo, Guid licenseKey)
        {
            return Task.Run(() => RestoreProducts(deviceInfo, licenseKey));
        }

        public void IsRestoringSuccess(bool isRestoringSuccess1)
        {
            Channel.IsRestoringSuccess(isRestoringSuccess1);
        }

        public Task IsRestoringSuccessAsync(bool isRestoringSuccess)
        {
            return Task.Run(() => IsRestoringSuccess(isRestoringSuccess));
        }

        public void CloseRestoreProductsSession()
        {
            Channel.CloseRestoreProductsSession();
        }

        public Task CloseRestoreProductsSessionAsync()
        {
            return Task.Run(() => CloseRestoreProductsSession());
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class InformationFunctionsClient : ClientBase<IInformationFunctions>, IInformationFunctions
    {
        public List<Device> GetAllActiveDevices()
        {
            return Channel.GetAllActiveDevices();
        }

        public Task<List<Device>> GetAllActiveDevicesAsync()
        {
            return Task.Run(() => GetAllActiveDevices());
        }

        public License GetLicense(Guid licenseKey)
        {
            return Channel.GetLicense(licenseKey);
        }

        public Task<License> GetLicenseAsync(Guid licenseKey)
        {
            return Task.Run(() => GetLicense(licenseKey));
        }

        public List<Activation> GetAllActivationsOnDevice(byte[] serialNumber)
        {
            return Channel.GetAllActivationsOnDevice(serialNumber);
        }

        public Task<List<Activation>> GetAllActivationsOnDeviceAsync(byte[] serialNumber)
        {
            return Task.Run(() => GetAllActivationsOnDevice(serialNumber));
        }

        public List<License> GetActivatedLicensesOnDevice(byte[] serialNumber)
        {
            return Channel.GetActivatedLicensesOnDevice(serialNumber);
        }

        public Task<List<License>> GetActivatedLicensesOnDeviceAsync(byte[] serialNumber)
        {
            return Task.Run(() => GetActivatedLicensesOnDevice(serialNumber));
        }

        public void CheckDeviceSerialNumbers(List<byte[]> devicesInfo)
        {
            Channel.CheckDeviceSerialNumbers(devicesInfo);
        }

        public Task CheckDeviceSerialNumbersAsync(List<byte[]> devicesInfo)
        {
            return Task.Run(() => CheckDeviceSerialNumbers(devicesInfo));
        }

        public void Ping()
        {
            Channel.Ping();
        }

        public Task PingAsync()
        {
            return Task.Run(() => Ping());
        }
    }
}
