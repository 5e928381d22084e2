using System;
using System.ServiceModel;
using System.Text;
using GALVETIX.SLM.ActivationServiceCaller;
using GALVETIX.SLM.LicenceServer;

namespace GALVETIX.SLM.Licence.Example
{
    /// <summary>
    /// Hosts the licence server stand-in on this machine, where the endpoints of the .exe.config point
    /// the client, asks whether the service is alive and tries one demo activation of this machine with
    /// the licence key given as the first argument. The stand-in refuses every activation; the example
    /// prints the refusal.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            Guid licenceKey;
            if (args.Length == 0 || !Guid.TryParse(args[0], out licenceKey))
            {
                Console.WriteLine("usage: GALVETIX.SLM.Licence.Example.exe <licence key, a GUID>");
                return 1;
            }
            ServiceHost server = RefusingLicenceServer.Start();
            try
            {
                Console.WriteLine("licence service alive: {0}", ActivationServiceProxy.Proxy.ServiceIsAlive);
                using (var demo = new ActivationDemoFunctions())
                {
                    byte[] activation = demo.ActivateDemo(Encoding.UTF8.GetBytes(Environment.MachineName), licenceKey);
                    Console.WriteLine("demo of {0} on {1}: activated ({2} bytes)", licenceKey, Environment.MachineName, activation.Length);
                    return 0;
                }
            }
            catch (FaultException refusal)
            {
                Console.WriteLine("demo of {0} on {1}: {2}", licenceKey, Environment.MachineName, refusal.Message);
                return 1;
            }
            finally
            {
                server.Close();
            }
        }
    }
}
