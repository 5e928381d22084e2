using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading.Tasks;
using GALVETIX.SLM.CustomModels.Entities;

namespace GALVETIX.SLM.ActivationServiceCaller.ActivationService
{
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(ConfigurationName = "ActivationService.IInformationFunctions")]
    public interface IInformationFunctions
    {
        [OperationContract(Action = "http://tempuri.org/IInformationFunctions/GetAllActiveDevices",
            ReplyAction = "http://tempuri.org/IInformationFunctions/GetAllActiveDevicesResponse")]
        List<Device> GetAllActiveDevices();

        [OperationContract(Action = "http://tempuri.org/IInformationFunctions/GetAllActiveDevices",
            ReplyAction = "http://tempuri.org/IInformationFunctions/GetAllActiveDevicesResponse")]
        Task<List<Device>> GetAllActiveDevicesAsync();

        [OperationContract(Action = "http://tempuri.org/IInformationFunctions/GetLicense",
            ReplyAction = "http://tempuri.org/IInformationFunctions/GetLicenseResponse")]
        License GetLicense(Guid licenseKey);

        [OperationContract(Action = "http://tempuri.org/IInformationFunctions/GetLicense",
            ReplyAction = "http://tempuri.org/IInformationFunctions/GetLicenseResponse")]
        Task<License> GetLicenseAsync(Guid licenseKey);

        [OperationContract(Action = "http://tempuri.org/IInformationFunctions/GetAllActivationsOnDevice",
            ReplyAction = "http://tempuri.org/IInformationFunctions/GetAllActivationsOnDeviceResponse")]
        List<Activation> GetAllActivationsOnDevice(byte[] serialNumber);

        [OperationContract(Action = "http://tempuri.org/IInformationFunctions/GetAllActivationsOnDevice",
            ReplyAction = "http://tempuri.org/IInformationFunctions/GetAllActivationsOnDeviceResponse")]
        Task<List<Activation>> GetAllActivationsOnDeviceAsync(byte[] serialNumber);

        [OperationContract(Action = "http://tempuri.org/IInformationFunctions/GetActivatedLicensesOnDevice",
            ReplyAction = "http://tempuri.org/IInformationFunctions/GetActivatedLicensesOnDeviceResponse")]
        List<License> GetActivatedLicensesOnDevice(byte[] serialNumber);

        [OperationContract(Action = "http://tempuri.org/IInformationFunctions/GetActivatedLicensesOnDevice",
            ReplyAction = "http://tempuri.org/IInformationFunctions/GetActivatedLicensesOnDeviceResponse")]
        Task<List<License>> GetActivatedLicensesOnDeviceAsync(byte[] serialNumber);

        [OperationContract(Action = "http://tempuri.org/IInformationFunctions/CheckDeviceSerialNumbers",
            ReplyAction = "http://tempuri.org/IInformationFunctions/CheckDeviceSerialNumbersResponse")]
        void CheckDeviceSerialNumbers(List<byte[]> devicesInfo);

        [OperationContract(Action = "http://tempuri.org/IInformationFunctions/CheckDeviceSerialNumbers",
            ReplyAction = "http://tempuri.org/IInformationFunctions/CheckDeviceSerialNumbersResponse")]
        Task CheckDeviceSerialNumbersAsync(List<byte[]> devicesInfo);

        [OperationContract(Action = "http://tempuri.org/IInformationFunctions/Ping",
            ReplyAction = "http://tempuri.org/IInformationFunctions/PingResponse")]
        void Ping();

        [OperationContract(Action = "http://tempuri.org/IInformationFunctions/Ping",
            ReplyAction = "http://tempuri.org/IInformationFunctions/PingResponse")]
        Task PingAsync();
    }
}
