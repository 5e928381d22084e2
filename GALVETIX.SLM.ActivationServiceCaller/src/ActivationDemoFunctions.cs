/*
 * Wraps the session-bound demo activation client so that one instance carries one activation.
 * ActivateDemo starts the session, IsDemoActivationSuccess reports the outcome inside that same
 * session, and Dispose ends the session.
 */
using System;
using System.Diagnostics;
using GALVETIX.SLM.ActivationServiceCaller.ActivationService;

namespace GALVETIX.SLM.ActivationServiceCaller
{
    public class ActivationDemoFunctions : IDisposable
    {
        private readonly ActivationDemoClient _activationDemoClient;

        public ActivationDemoFunctions()
        {
            _activationDemoClient = new ActivationDemoClient();
            // PeerOrChainTrust accepts the service certificate if it is in the trusted people
            // store or chains to a trusted root.
            _activationDemoClient.ClientCredentials.ServiceCertificate.Authentication.CertificateValidationMode =
                System.ServiceModel.Security.X509CertificateValidationMode.PeerOrChainTrust;
        }

        public byte[] ActivateDemo(byte[] deviceInfo, Guid licenseKey)
        {
            return _activationDemoClient.ActivateDemo(deviceInfo, licenseKey);
        }

        public void IsDemoActivationSuccess(bool isActivationSuccess)
        {
            _activationDemoClient.IsActivationDemoSuccess(isActivationSuccess);
        }

        public void Dispose()
        {
            try
            {
                // The session-ending call runs first. If it throws, Close is not reached and the
                // error is only traced, never rethrown.
                _activationDemoClient.CloseActivationDemoSession();
                _activationDemoClient.Close();
            }
            catch (Exception e)
            {
                Trace.TraceError(e.ToString());
            }
        }
    }
}
