// Stand-in for a camera handed to GarriTor's capture code (ICaptureDevice): no capture hardware is
// attached here, so this device paints an RGB24 test pattern (vertical colour bars that move one bar
// per frame) at the selected format, with frame times from its Framerate.
using System;
using GarriTor;
using GarriTor.Devices;

namespace GarriTor.Stubs.Capture
{
    public class TestPatternCaptureDevice : CaptureDevice
    {
        private long frameNumber;

        public TestPatternCaptureDevice(VideoCaptureDeviceFormat format)
        {
            selectedDevice = new VideoCaptureDeviceInformation("Fake camera", "fake://0");
            selectedFormat = format;
        }

        public override MediaBuffer<byte> GetFrame()
        {
            var format = (VideoCaptureDeviceFormat)selectedFormat;
            var picture = new Rgb24PictureMediaBuffer(format.Width, format.Height);
            byte[] data = picture.Buffer.Array;
            for (int y = 0; y < format.Height; y++)
            {
                for (int x = 0; x < format.Width; x++)
                {
                    int bar = (int)((x * 8 / format.Width + frameNumber) % 8);
                    int i = picture.Buffer.Offset + y * picture.Stride + x * 3;
                    data[i] = (byte)((bar & 1) != 0 ? 255 : 0);
                    data[i + 1] = (byte)((bar & 2) != 0 ? 255 : 0);
                    data[i + 2] = (byte)((bar & 4) != 0 ? 255 : 0);
                }
            }
            TimeSpan period = TimeSpan.FromSeconds(1 / format.Framerate);
            picture.StartTime = TimeSpan.FromTicks(period.Ticks * frameNumber++);
            picture.EndTime = picture.StartTime + period;
            picture.IsKeyFrame = true;
            return picture;
        }
    }
}
