namespace GarriTor.Devices
{
    /// <summary>
    /// A source of captured frames with the device and format it was opened on.
    /// </summary>
    public interface ICaptureDevice
    {
        ICaptureDeviceInformation SelectedDevice { get; }
        ICaptureDeviceFormat SelectedFormat { get; }
        MediaBuffer<byte> GetFrame();
    }

    public interface ICaptureDeviceInformation
    {
        string Name { get; }
        string DevicePath { get; }
    }

    public interface ICaptureDeviceFormat
    {
        int ID { get; }
        int Width { get; }
        int Height { get; }
    }

    /// <summary>
    /// The part of a screen a screen format covers.
    /// </summary>
    public enum ScreenBoundType
    {
        WholeScreen
    }
}
