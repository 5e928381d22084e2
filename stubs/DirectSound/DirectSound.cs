// Stand-in for the device lists of Managed DirectX 1.1 DirectSound (Microsoft.DirectX.DirectSound),
// which no served package holds. Playback devices are read through NAudio's DirectSound enumeration
// (Windows only: elsewhere it fails and the audio library logs the error); capture devices are not
// listed.
using System;
using System.Collections;
using System.Collections.Generic;
using NAudio.Wave;

namespace Microsoft.DirectX.DirectSound
{
    public class DeviceInformation
    {
        public Guid DriverGuid { get; set; }

        public string Description { get; set; }
    }

    public class DevicesCollection : IEnumerable
    {
        public IEnumerator GetEnumerator()
        {
            List<DeviceInformation> devices = new List<DeviceInformation>();
            foreach (DirectSoundDeviceInfo info in DirectSoundOut.Devices)
                devices.Add(new DeviceInformation { DriverGuid = info.Guid, Description = info.Description });
            return devices.GetEnumerator();
        }
    }

    public class CaptureDevicesCollection : IEnumerable
    {
        public IEnumerator GetEnumerator()
        {
            return new DeviceInformation[0].GetEnumerator();
        }
    }
}
