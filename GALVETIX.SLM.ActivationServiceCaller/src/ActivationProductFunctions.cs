/*
 * Wraps the session-bound product activation client. ActivateProducts opens the session with the
 * product ids, device info and license key, and returns the service's bytes. ConfirmActivation
 * then gets a yes or no from the service within that session. Dispose ends the session before it
 * closes the channel.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.ServiceModel.Security;
using GALVETIX.SLM.ActivationServiceCaller.ActivationService;

namespace GALVETIX.SLM.ActivationServiceCaller
{
    public class ActivationProductFunctions : IDisposable
    {
        private readonly ActivationProductClient _activationService;

        public ActivationProductFunctions()
        {
            _activationService = new ActivationProductClient();
            _activationService.ClientCredentials.ServiceCertificate.Authentication.CertificateValidationMode =
                System.ServiceModel.Security.X509CertificateValidationMode.PeerOrChainTrust;
        }

        public byte[] ActivateProducts(List<int> productsToActivateUid, byte[] deviceInfo, Guid licenseKey)
        {
            return _activationService.ActivateProducts(productsToActivateUid, deviceInfo, licenseKey);
        }

        /// <summary>
        /// The contract marks this operation as non-initiating, so it only works after
        /// ActivateProducts has been called on the same instance.
        /// </summary>
        public bool ConfirmActivation()
        {
            return _activationService.ConfirmActivation();
        }

        public void Dispose()
        {
            try
            {
                _activationService.CloseActivationProductSession();
                _activationService.Close();
            }
            catch (Exception e)
            {
                Trace.TraceError(e.ToString());
            }
        }
    }
}
