/*
 * Device description built from a Chromecast discovery report, copying its endpoint, interface,
 * name, base URL, device type, manufacturer, model and version into settable properties.
 */
using System;
using System.Net;

namespace GarriTor.Devices.Chromecast
{
    public class ChromecastDeviceDescription : IDeviceDescription
    {
        public ChromecastDeviceDescription(ChromecastDeviceDiscoveryReportItem report)
        {
            Parse(report);
        }

        public int Version { get; set; }

        /// <summary>
        /// Returns false and leaves every property unchanged when the report is not a Chromecast
        /// report. Otherwise it copies the fields and returns true. The constructor ignores this
        /// result.
        /// </summary>
        public bool Parse(DeviceDiscoveryReportItem report)
        {
            if (!(report is ChromecastDeviceDiscoveryReportItem)) return false;
            ChromecastDeviceDiscoveryReportItem report_ = report as ChromecastDeviceDiscoveryReportItem;

            EndPoint = report_.EndPoint;
            Interface = report_.Interface;
            Name = report_.Name;
            // BaseUri.ToString() throws if the report's BaseUri is null.
            BaseUrl = report_.BaseUri.ToString();
            Type = report_.DeviceType;
            Manufacturer = report_.Manufacturer;
            Model = report_.Model;
            Version = report_.Version;
            return true;
        }

        public IPEndPoint EndPoint { get; set; }
        public IPAddress Interface { get; set; }
        public string Name { get; set; }
        public string Manufacturer { get; set; }
        public string Model { get; set; }

        public string BaseUrl { get; set; }
        public DeviceType Type { get; set; }
    }
}
