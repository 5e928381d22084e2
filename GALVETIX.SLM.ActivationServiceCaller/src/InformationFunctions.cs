/*
 * Wraps the information client in blocking and awaitable forms of the same queries. Unlike the
 * other three contracts, this one has no required session. Each method passes its arguments on
 * unchanged and returns what the service returns. The async forms await the client's task, so
 * errors surface from the awaited task. Dispose only closes the channel and traces any error
 * instead of throwing it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using GALVETIX.SLM.ActivationServiceCaller.ActivationService;
using GALVETIX.SLM.CustomModels.Entities;

namespace GALVETIX.SLM.ActivationServiceCaller
{
    public class InformationFunctions : IDisposable
    {
        private readonly InformationFunctionsClient _informationService;

        public InformationFunctions()
        {
            _informationService = new InformationFunctionsClient();
            _informationService.ClientCredentials.ServiceCertificate.Authentication.CertificateValidationMode =
                System.ServiceModel.Security.X509CertificateValidationMode.PeerOrChainTrust;
        }

        /// <summary>
        /// Named for device types, but it forwards to the service's GetAllActiveDevices operation;
        /// the async form does the same.
        /// </summary>
        public List<Device> GetAllDevicesTypes()
        {
            return _informationService.GetAllActiveDevices();
        }

        public List<Activation> GetAllActivationsOnDevice(byte[] serialNumber)
        {
            return _informationService.GetAllActivationsOnDevice(serialNumber);
        }

        public List<License> GetActivatedLicensesOnDevice(byte[] serialNumber)
        {
            return _informationService.GetActivatedLicensesOnDevice(serialNumber);
        }

        public License GetLicense(Guid licenseKey)
        {
            return _informationService.GetLicense(licenseKey);
        }

        public void CheckDeviceSerialNumbers(List<byte[]> devicesInfo)
        {
            _informationService.CheckDeviceSerialNumbers(devicesInfo);
        }

        /// <summary>
        /// A void round trip that carries no data. ActivationServiceProxy uses the async form to
        /// decide whether the service is alive.
        /// </summary>
        public void Ping()
        {
            _informationService.Ping();
        }

        public async Task<List<Device>> GetAllDevicesTypesAsync()
        {
            return await _informationService.GetAllActiveDevicesAsync();
        }

        public async Task<List<Activation>> GetAllActivationsOnDeviceAsync(byte[] serialNumber)
        {
            return await _informationService.GetAllActivationsOnDeviceAsync(serialNumber);
        }

        public async Task<List<License>> GetActivatedLicensesOnDeviceAsync(byte[] serialNumber)
        {
            return await _informationService.GetActivatedLicensesOnDeviceAsync(serialNumber);
        }

        public async Task<License> GetLicenseAsync(Guid licenseKey)
        {
            return await _informationService.GetLicenseAsync(licenseKey);
        }

        public async Task CheckDeviceSerialNumbersAsync(List<byte[]> devicesInfo)
        {
            await _informationService.CheckDeviceSerialNumbersAsync(devicesInfo);
        }

        public async Task PingAsync()
        {
            await _informationService.PingAsync();
        }

        /// <summary>
        /// No session-ending call is needed before Close because this contract is not
        /// session-bound. A failed Close, for example on a faulted channel, is traced and
        /// swallowed.
        /// </summary>
        public void Dispose()
        {
            try
            {
                _informationService.Close();
            }
            catch (Exception e)
            {
                Trace.TraceError(e.ToString());
            }
        }
    }
}
