/*
 * Defines an abstract base for device discovery: subclasses implement Start and then call the
 * protected OnDeviceAdded, OnDeviceChanged or OnDeviceRemoved helpers, which raise the matching
 * public event with this instance as sender. Each event carries a DeviceDiscoveryEventArgs
 * wrapping a DeviceDiscoveryReportItem, whose concrete subclass turns the report into an
 * IDeviceDescription.
 */
using System;

namespace GarriTor.Devices.Chromecast
{
    public abstract class DeviceDiscovery
    {
        public event EventHandler<DeviceDiscoveryEventArgs> DeviceAdded;
        public event EventHandler<DeviceDiscoveryEventArgs> DeviceChanged;
        public event EventHandler<DeviceDiscoveryEventArgs> DeviceRemoved;

        protected void OnDeviceAdded(DeviceDiscoveryEventArgs e)
        {
            // Copying the delegate to a local first means a subscriber leaving between the null
            // check and the call cannot cause a null invocation; the other two helpers use the
            // same pattern.
            EventHandler<DeviceDiscoveryEventArgs> handler = DeviceAdded;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected void OnDeviceChanged(DeviceDiscoveryEventArgs e)
        {
            EventHandler<DeviceDiscoveryEventArgs> handler = DeviceChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected void OnDeviceRemoved(DeviceDiscoveryEventArgs e)
        {
            EventHandler<DeviceDiscoveryEventArgs> handler = DeviceRemoved;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public abstract void Start();
    }


    public class DeviceDiscoveryEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the report.
        /// </summary>
        public DeviceDiscoveryReportItem Report { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceDiscoveryEventArgs" /> class.
        /// </summary>
        /// <param name="report">The report.</param>
        public DeviceDiscoveryEventArgs(DeviceDiscoveryReportItem report)
        {
            // The report is stored as given, and a null report is not rejected.
            Report = report;
        }
    }

    public abstract class DeviceDiscoveryReportItem
    {
        public DeviceType DeviceType { get; set; }

        public abstract IDeviceDescription ToDeviceDescription();
    }
}
