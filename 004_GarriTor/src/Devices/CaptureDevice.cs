/*
 * Pairs a capture device's display name with its device path.
 */
namespace GarriTor.Devices
{
    public class CaptureDevice
    {
        public string Name;
        public string DevicePath;
    }
}
