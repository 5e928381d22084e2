/*
 * Keeps one process-wide view of whether the activation service is reachable, and offers async
 * information queries that update that view. Each query opens a fresh InformationFunctions and
 * awaits the call. On success it sets ServiceIsAlive to true; on a timeout or communication error
 * it sets it to false and rethrows. Every assignment raises ServiceAliveChanged, so listeners hear
 * about each outcome, not only about changes. The flag starts out unknown and is filled by a ping
 * on its first read.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading.Tasks;
using GALVETIX.SLM.CustomModels.Entities;

namespace GALVETIX.SLM.ActivationServiceCaller
{
    public delegate void ServiceAliveChangedEventHandler(object sender, ServiceAliveChangedEventArgs e);

    public class ServiceAliveChangedEventArgs : EventArgs
    {
        public ServiceAliveChangedEventArgs(bool isServiceAlive)
        {
            IsServiceAlive = isServiceAlive;
        }

        public Boolean IsServiceAlive { get; set; }
    }

    public sealed class ActivationServiceProxy
    {
        #region Properties

        /// <summary>
        /// Created eagerly by the static initializer. The private constructor leaves Proxy as the
        /// only way to reach an instance.
        /// </summary>
        private static readonly ActivationServiceProxy c_proxy = new ActivationServiceProxy();

        private ActivationServiceProxy()
        {
        }

        public static ActivationServiceProxy Proxy
        {
            get { return c_proxy; }
        }

        /// <summary>
        /// Null means no probe or query has run yet; the getter then pings once and caches the
        /// result here.
        /// </summary>
        private bool? m_ServiceIsAlive;

        public bool ServiceIsAlive
        {
            get
            {
                // The lazy probe runs on the thread pool and blocks on the task's Result, so the
                // awaited call never needs to resume on the calling thread's synchronization
                // context.
                if (!m_ServiceIsAlive.HasValue)
                    m_ServiceIsAlive = Task.Run(() => TestService()).Result;

                return m_ServiceIsAlive.Value;
            }
            // Raises the event even when the value does not change. Handlers run synchronously
            // inside this setter, so for the queries they run inside the using block, before the
            // client is disposed.
            set
            {
                m_ServiceIsAlive = value;
                OnServiceAliveChanged();
            }
        }

        #endregion

        #region Events

        #region ServiceAliveChanged

        public event ServiceAliveChangedEventHandler ServiceAliveChanged;

        #endregion

        #endregion

        #region Functions

        /// <summary>
        /// Pings through a fresh, short-lived client and turns timeouts and communication errors,
        /// service faults included, into false; any other exception propagates. It does not store
        /// the result itself; the ServiceIsAlive getter does that.
        /// </summary>
        public async Task<bool> TestService()
        {
            try
            {
                using (var informationService = new InformationFunctions())
                {
                    await informationService.PingAsync();

                    return true;
                }
            }
            catch (TimeoutException)
            {
                return false;
            }
            catch (CommunicationException)
            {
                return false;
            }
        }

        public async Task<List<Device>> GetAllDevicesTypesAsync()
        {
            try
            {
                using (var informationService = new InformationFunctions())
                {
                    var devices = await informationService.GetAllDevicesTypesAsync();
                    // A successful call marks the service alive and raises the event before the
                    // devices are returned.
                    ServiceIsAlive = true;

                    return devices;
                }
            }
            catch (TimeoutException)
            {
                // TimeoutException does not derive from CommunicationException, so each needs its
                // own catch. FaultException does derive from it, so a service-side fault also
                // marks the service as down.
                ServiceIsAlive = false;
                throw;
            }
            catch (CommunicationException)
            {
                ServiceIsAlive = false;
                throw;
            }
        }

        public async Task<List<Activation>> GetAllActivationsOnDeviceAsync(byte[] serialNumber)
        {
            try
            {
                using (var informationService = new InformationFunctions())
                {
                    // Same pattern as the device query. Each call builds and disposes its own
                    // client, so concurrent calls share no channel.
                    var activations = await informationService.GetAllActivationsOnDeviceAsync(serialNumber);
                    ServiceIsAlive = true;

                    return activations;
                }
            }
            catch (TimeoutException)
            {
                ServiceIsAlive = false;
                throw;
            }
            catch (CommunicationException)
            {
                ServiceIsAlive = false;
                throw;
            }
        }

        public async Task<List<License>> GetActivatedLicensesOnDeviceAsync(byte[] serialNumber)
        {
            try
            {
                using (var informationService = new InformationFunctions())
                {
                    var licenses = await informationService.GetActivatedLicensesOnDeviceAsync(serialNumber);
                    ServiceIsAlive = true;

                    return licenses;
                }
            }
            catch (TimeoutException)
            {
                ServiceIsAlive = false;
                throw;
            }
            catch (CommunicationException)
            {
                ServiceIsAlive = false;
                throw;
            }
        }

        public async Task<License> GetLicenseAsync(Guid licenseKey)
        {
            try
            {
                using (var informationService = new InformationFunctions())
                {
                    var license = await informationService.GetLicenseAsync(licenseKey);
                    ServiceIsAlive = true;

                    return license;
                }
            }
            catch (TimeoutException)
            {
                ServiceIsAlive = false;
                throw;
            }
            catch (CommunicationException)
            {
                ServiceIsAlive = false;
                throw;
            }
        }

        public async Task CheckDeviceSerialNumbersAsync(List<byte[]> devicesInfo)
        {
            try
            {
                using (var informationService = new InformationFunctions())
                {
                    await informationService.CheckDeviceSerialNumbersAsync(devicesInfo);
                    // This call returns no result, so getting past the await is what counts as
                    // success.
                    ServiceIsAlive = true;
                }
            }
            catch (TimeoutException)
            {
                ServiceIsAlive = false;
                throw;
            }
            catch (CommunicationException)
            {
                ServiceIsAlive = false;
                throw;
            }
        }

        #endregion

        #region Invoker

        private void OnServiceAliveChanged()
        {
            // ServiceIsAlive already holds a value here because the setter has just assigned it,
            // so reading it does not start another probe.
            if (ServiceAliveChanged != null)
                ServiceAliveChanged(this, new ServiceAliveChangedEventArgs(ServiceIsAlive));
        }

        #endregion
    }
}
