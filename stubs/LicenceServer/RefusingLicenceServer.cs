// Stand-in for the SLM licence/activation server, which is not part of this tree. It always refuses:
// every activation, demo, restore, confirmation and query is refused and nothing is ever granted;
// it only answers Ping. It listens where the calling program's configuration points the client endpoints
// (the tests' App.config: this machine, 127.0.0.1).
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading.Tasks;
using GALVETIX.SLM.ActivationServiceCaller.ActivationService;
using GALVETIX.SLM.CustomModels.Entities;

namespace GALVETIX.SLM.LicenceServer
{
    // The exception detail carries the refusal's reason to the client; without it Mono sends a generic fault.
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, AddressFilterMode = AddressFilterMode.Any,
        IncludeExceptionDetailInFaults = true)]
    public class RefusingLicenceServer : IActivationDemo, IActivationProduct, IRestoreProducts, IInformationFunctions
    {
        /// <summary>
        /// Hosts the server at the address, and with the binding, that the calling program's configuration
        /// gives each client endpoint of its contracts.
        /// </summary>
        public static ServiceHost Start()
        {
            var host = new ServiceHost(new RefusingLicenceServer());
            Listen<IActivationDemo>(host, "ActivationService.IActivationDemo");
            Listen<IActivationProduct>(host, "ActivationService.IActivationProduct");
            Listen<IRestoreProducts>(host, "ActivationService.IRestoreProducts");
            Listen<IInformationFunctions>(host, "ActivationService.IInformationFunctions");
            host.Open();
            return host;
        }

        private static void Listen<TContract>(ServiceHost host, string endpointConfigurationName)
        {
            var client = new ChannelFactory<TContract>(endpointConfigurationName).Endpoint;
            host.AddServiceEndpoint(typeof(TContract), client.Binding, client.Address.Uri);
        }

        private static FaultException Refused(string what)
        {
            return new FaultException(what + " refused");
        }

        public void Ping()
        {
        }

        public byte[] ActivateDemo(byte[] deviceInfo, Guid licenseKey) => throw Refused("Demo activation");
        public void IsActivationDemoSuccess(bool isActivationDemoSuccess1) => throw Refused("Demo activation");
        public void CloseActivationDemoSession() { }

        public byte[] ActivateProducts(List<int> productUniqueIds, byte[] deviceInfo, Guid licenseKey) => throw Refused("Product activation");
        public bool ConfirmActivation() => false;
        public void CloseActivationProductSession() { }

        public byte[] RestoreProducts(byte[] deviceInfo, Guid licenseKey) => throw Refused("Product restore");
        public void IsRestoringSuccess(bool isRestoringSuccess1) => throw Refused("Product restore");
        public void CloseRestoreProductsSession() { }

        public List<Device> GetAllActiveDevices() => throw Refused("Device query");
        public License GetLicense(Guid licenseKey) => throw Refused("Licence query");
        public List<Activation> GetAllActivationsOnDevice(byte[] serialNumber) => throw Refused("Activation query");
        public List<License> GetActivatedLicensesOnDevice(byte[] serialNumber) => throw Refused("Licence query");
        public void CheckDeviceSerialNumbers(List<byte[]> devicesInfo) => throw Refused("Serial number check");

        // The task-based twins are the same operations; the clients send them as the synchronous ones.
        public Task<byte[]> ActivateDemoAsync(byte[] deviceInfo, Guid licenseKey) => Task.Run(() => ActivateDemo(deviceInfo, licenseKey));
        public Task IsActivationDemoSuccessAsync(bool isActivationDemoSuccess) => Task.Run(() => IsActivationDemoSuccess(isActivationDemoSuccess));
        public Task CloseActivationDemoSessionAsync() => Task.CompletedTask;
        public Task<byte[]> ActivateProductsAsync(List<int> productUniqueIds, byte[] deviceInfo, Guid licenseKey) => Task.Run(() => ActivateProducts(productUniqueIds, deviceInfo, licenseKey));
        public Task<bool> ConfirmActivationAsync() => Task.FromResult(false);
        public Task CloseActivationProductSessionAsync() => Task.CompletedTask;
        public Task<byte[]> RestoreProductsAsync(byte[] deviceInfo, Guid licenseKey) => Task.Run(() => RestoreProducts(deviceInfo, licenseKey));
        public Task IsRestoringSuccessAsync(bool isRestoringSuccess) => Task.Run(() => IsRestoringSuccess(isRestoringSuccess));
        public Task CloseRestoreProductsSessionAsync() => Task.CompletedTask;
        public Task<List<Device>> GetAllActiveDevicesAsync() => Task.Run(() => GetAllActiveDevices());
        public Task<License> GetLicenseAsync(Guid licenseKey) => Task.Run(() => GetLicense(licenseKey));
        public Task<List<Activation>> GetAllActivationsOnDeviceAsync(byte[] serialNumber) => Task.Run(() => GetAllActivationsOnDevice(serialNumber));
        public Task<List<License>> GetActivatedLicensesOnDeviceAsync(byte[] serialNumber) => Task.Run(() => GetActivatedLicensesOnDevice(serialNumber));
        public Task CheckDeviceSerialNumbersAsync(List<byte[]> devicesInfo) => Task.Run(() => CheckDeviceSerialNumbers(devicesInfo));
        public Task PingAsync() => Task.CompletedTask;
    }
}
