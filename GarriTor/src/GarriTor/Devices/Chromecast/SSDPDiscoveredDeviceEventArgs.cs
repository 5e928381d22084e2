using System;

namespace GarriTor.Devices.Chromecast
{
    internal class SSDPDiscoveredDeviceEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SSDPDiscoveredDeviceEventArgs" /> class.
        /// </summary>
        /// <param name="response">The response.</param>
        public SSDPDiscoveredDeviceEventArgs(SSDPResponse response)
        {
            // The response is stored as given, null included, and stays settable afterwards,
            // unlike the read-only Report in the discovery event args.
            Response = response;
        }

        /// <summary>
        /// Gets or sets the response.
        /// </summary>
        public SSDPResponse Response { get; set; }
    }
}
