/*
 * Defines the common base for capture devices and the descriptor types that describe screen and
 * video capture sources and their formats. CaptureDevice leaves frame production to subclasses
 * through GetFrame, and exposes the chosen device and format as read-only properties over
 * protected fields that subclasses fill in. The screen descriptors have internal setters and
 * constructors, so code outside the assembly can only read them. The video descriptors can be set
 * by anyone.
 */
namespace GarriTor.Devices
{
    public abstract class CaptureDevice : ICaptureDevice
    {
        /// <summary>
        /// Only subclasses assign these fields, and the public properties below only read them, so
        /// both stay null until a derived device sets them.
        /// </summary>
        protected ICaptureDeviceInformation selectedDevice;
        protected ICaptureDeviceFormat selectedFormat;

        public abstract MediaBuffer<byte> GetFrame();

        public ICaptureDeviceInformation SelectedDevice
        {
            get
            {
                return this.selectedDevice;
            }
        }

        public ICaptureDeviceFormat SelectedFormat
        {
            get
            {
                return this.selectedFormat;
            }
        }

        /// <summary>
        /// Protected, so an instance only ever exists as a derived device.
        /// </summary>
        protected CaptureDevice()
        {

        }
    }

    public class ScreenCaptureDeviceFormat : ICaptureDeviceFormat
    {
        /// <summary>
        /// Internal, so callers receive formats built by this assembly rather than constructing
        /// their own.
        /// </summary>
        internal ScreenCaptureDeviceFormat()
        {

        }

        public ScreenBoundType ScreenBoundType { get; internal set; }
        public int Top { get; internal set; }
        public int Left { get; internal set; }
        public int Height { get; internal set; }
        public int ID { get; internal set; }
        public int Width { get; internal set; }
    }

    public class ScreenCaptureDeviceInformation : ICaptureDeviceInformation
    {
        internal ScreenCaptureDeviceInformation()
        {

        }

        internal ScreenCaptureDeviceInformation(string devicePath, string name, bool isPrimary)
        {
            this.DevicePath = devicePath;
            this.Name = name;
            this.IsPrimary = isPrimary;
        }

        /// <summary>
        /// These get-only properties can be set only in a constructor, so the parameterless
        /// constructor leaves them as false and null.
        /// </summary>
        public bool IsPrimary { get; }
        public string DevicePath { get; }
        public string Name { get; }

        public override string ToString()
        {
            // For example, a name of "Screen" with IsPrimary true gives "Screen (Primary: True)".
            return string.Format("{0} (Primary: {1})", this.Name, this.IsPrimary);
        }
    }
    public class VideoCaptureDeviceFormat : ICaptureDeviceFormat
    {
        public int BitCount { get; set; }
        public int ColorPlanes { get; set; }
        public double Framerate { get; set; }
        public long BitRate { get; set; }
        public bool IsImageBottomUp { get; set; }
        public int ID { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }

        public override string ToString()
        {
            // For example, 1920, 1080, 29.97 and 24 give "1920x1080 29.97FPS 24-Bit". The n2
            // format always shows two decimals, so 30 appears as "30.00".
            return string.Format("{0}x{1} {2:n2}FPS {3}-Bit", this.Width, this.Height, this.Framerate, this.BitCount);
        }
    }

    public class VideoCaptureDeviceInformation : ICaptureDeviceInformation
    {
        public VideoCaptureDeviceInformation(string name, string devicePath)
        {
            this.Name = name;
            this.DevicePath = devicePath;
        }

        public string Name { get; internal set; }
        public string DevicePath { get; internal set; }

        public override string ToString()
        {
            // Yields the name followed by the device path in parentheses.
            return this.Name + " (" + this.DevicePath + ")";
        }
    }
}
