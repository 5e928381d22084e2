/*
 * Finds a local IPv4 address by walking the network interfaces in the order they are listed. It
 * returns the first InterNetwork unicast address, or loopback if there is none.
 */
namespace GarriTor.Network
{
    public class Helper
    {
        protected Helper()
        {
        }

        /// <summary>
        /// Interface up or down state is not checked, and the first IPv4 address found is returned,
        /// even a loopback one.
        /// </summary>
        public static string GetLocalIP()
        {            
            foreach(System.Net.NetworkInformation.NetworkInterface adap in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
            {
                foreach (System.Net.NetworkInformation.UnicastIPAddressInformation uip in adap.GetIPProperties().UnicastAddresses)
                {
                    if (uip.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                        return uip.Address.ToString();
                }
            }

            return "127.0.0.1";
        }
    }
}
