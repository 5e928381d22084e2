/*
 * Data contract holding the integer API version read from the required "version" JSON member.
 */
using System;

using System.Runtime.Serialization;

namespace GarriTor.Devices.Chromecast
{
    [DataContract]
    public class ChromecastApiVersion
    {
        [DataMember(IsRequired = true, Name = "version")]
        public int Version { get; set; }
    }
}
