/*
 * Wraps the session-bound restore client. RestoreProducts opens the session with the device info
 * and license key and returns the service's bytes. IsProductsRestoringSuccess reports the outcome
 * inside that session, and Dispose ends it.
 */
using System;
using System.Diagnostics;
using GALVETIX.SLM.ActivationServiceCaller.ActivationService;

namespace GALVETIX.SLM.ActivationServiceCaller
{
    public class RestoreProductsFunctions : IDisposable
    {
        private readonly RestoreProductsClient _restoreProductsClient;

        public RestoreProductsFunctions()
        {
            _restoreProductsClient = new RestoreProductsClient();
            _restoreProductsClient.ClientCredentials.ServiceCertificate.Authentication.CertificateValidationMode =
                System.ServiceModel.Security.X509CertificateValidationMode.PeerOrChainTrust;
        }

        public byte[] RestoreProducts(byte[] deviceInfo, Guid licenseKey)
        {
            return _restoreProductsClient.RestoreProducts(deviceInfo, licenseKey);
        }

        /// <summary>
        /// The underlying operation is non-initiating, so call this only after RestoreProducts has
        /// been called on the same instance.
        /// </summary>
        public void IsProductsRestoringSuccess(bool isRestoringSuccess)
        {
            _restoreProductsClient.IsRestoringSuccess(isRestoringSuccess);
        }

        public void Dispose()
        {
            try
            {
                // Ending the session comes first. If it throws, Close is not reached and the error
                // is only traced.
                _restoreProductsClient.CloseRestoreProductsSession();
                _restoreProductsClient.Close();
            }
            catch (Exception e)
            {
                Trace.TraceError(e.ToString());
            }
        }
    }
}
