/*
 * Data contract for one configured wireless network, with a required "ssid" string and a required
 * integer "wpa_id".
 */
using System.Runtime.Serialization;

namespace GarriTor.Devices.Chromecast
{
    [DataContract]

    public class ConfiguredNetworks
    {
        [DataMember(IsRequired = true, Name = "ssid")]
        public string Ssid { get; set; }

        [DataMember(IsRequired = true, Name = "wpa_id")]
        public int WpaId { get; set; }

    }
}
