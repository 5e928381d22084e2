using System;
using System.Drawing;
using System.Threading;
using GarriTor.Devices;
using GarriTor.Helpers;
using GarriTor.Stubs.Capture;
using GarriTor.Stubs.ProtoCam;
using Xunit;

namespace GarriTor.Tests.Codecs
{
    public class DeviceTests
    {
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void MulticastProviderSharesOneFramePerPeriodAmongClients(bool transformHandsBackItsInput)
        {
            var format = new VideoCaptureDeviceFormat { Width = 64, Height = 48, Framerate = 2, BitCount = 24 };
            TransformDelegate sizeAlreadyMatches = (picture, width, height) => picture;
            var provider = new CaptureDeviceMulticastProvider(new TestPatternCaptureDevice(format), format, transformHandsBackItsInput ? sizeAlreadyMatches : null);
            Assert.True(provider.Start());
            var first = provider.AddClient(new CaptureDeviceMulticastProviderClient { Width = 64, Height = 48 });
            var second = provider.AddClient(new CaptureDeviceMulticastProviderClient { Width = 64, Height = 48 });

            MediaBuffer<byte> a = first.GetFrame();
            Thread.Sleep(600);
            MediaBuffer<byte> c = first.GetFrame();
            Assert.NotEqual(a.Buffer.ExtractArray(), c.Buffer.ExtractArray());

            // The second viewer gets the same frame, timed by its own clock; the first's times stay.
            MediaBuffer<byte> b = second.GetFrame();
            Assert.Equal(c.Buffer.ExtractArray(), b.Buffer.ExtractArray());
            Assert.Equal(1, second.FramesReceived);
            Assert.Equal(TimeSpan.FromMilliseconds(500), b.Duration);
            Assert.True(b.StartTime < TimeSpan.FromMilliseconds(500) && c.StartTime >= TimeSpan.FromMilliseconds(500));
            // Each viewer's copy is still the camera's picture.
            var viewed = Assert.IsType<Rgb24PictureMediaBuffer>(b);
            Assert.Equal(new object[] { 64, 48, 192, PictureFormat.Rgb24 }, new object[] { viewed.Width, viewed.Height, viewed.Stride, viewed.Format });

            provider.RemoveClient(second);
            Assert.Throws<ArgumentNullException>(() => second.GetFrame());
        }

        [Fact]
        public void ScreensAndTheirFormatsAreListed()
        {
            var screens = ScreenInformation.GetScreenDevices();
            Assert.NotEmpty(screens);
            var formats = ScreenInformation.GetScreenFormats(screens[0]);
            Assert.Equal(ScreenBoundType.WholeScreen, formats[0].ScreenBoundType);
            Assert.True(formats[0].Width > 0 && formats[0].Height > 0);
        }

        [Fact]
        public void ProtoCamClientConnectsAndSendsFrames()
        {
            var disconnected = new ManualResetEvent(false);
            ProtoCamClient client;
            using (var service = new LoopbackProtoCamService(320, 240, 25))
            {
                client = new ProtoCamClient(service.EndPoint) { PollInterval = TimeSpan.FromMilliseconds(50) };
                ProtoCamConnectEventArgs connected = null;
                var connectedEvent = new ManualResetEvent(false);
                client.OnConnected += (sender, e) => { connected = e; connectedEvent.Set(); };
                client.OnDisconnected += sender => disconnected.Set();
                Assert.Throws<PreconditionFailedException>(() => client.SendNextFrame(null));
                client.Start();
                Assert.True(connectedEvent.WaitOne(TimeSpan.FromSeconds(10)));
                Assert.Equal(320, connected.Width);
                Assert.Equal(25, connected.FramesPerSecond);
                Assert.Equal("loopback", connected.ParentProcessName);

                var picture = new Rgb24PictureMediaBuffer(4, 2);
                picture.Buffer.Array[5] = 200;
                Thread.Sleep(100);
                client.SendNextFrame(picture);
                Assert.True(service.FrameReceived.WaitOne(TimeSpan.FromSeconds(10)));
                Assert.Equal(4, service.LastFrameWidth);
                Assert.Equal(picture.Buffer.Array, service.LastFrame);
                Assert.True(service.KeepAlives > 0);
            }
            // The service is gone: the client notices on a keep-alive and goes back to polling.
            Assert.True(disconnected.WaitOne(TimeSpan.FromSeconds(10)));
            client.Stop();
        }

        [Fact]
        public void CameraFramesRotateAndTheLocalAddressIsFound()
        {
            using (var camera = new CamCapture())
            {
                Assert.Null(camera.GetFrame());
                Assert.True(camera.SelectMetrics(new CamMetrics { ID = 1, Width = 8, Height = 4, BitCount = 24, Fps = 25 }));
                MediaBuffer<byte> frame = camera.GetFrame();
                Assert.Equal(8 * 4 * 3, frame.Buffer.Count);
                Assert.Equal(TimeSpan.FromMilliseconds(40), frame.Duration);
                Assert.NotEqual(frame.Buffer.ExtractArray(), camera.GetFrame().Buffer.ExtractArray());
                camera.Stop();
                Assert.Null(camera.GetFrame());
            }

            byte[] pixels = new byte[4 * 2 * 3];
            pixels[0] = 255;
            byte[] rotated = Tools.Visuals.Array24Rotate(4, 2, pixels, RotateFlipType.Rotate90FlipNone);
            Assert.Equal(255, rotated[3]);
            using (Bitmap bitmap = Tools.Visuals.ByteArrayToBitmap_RGB24(4, 2, pixels))
                Assert.Equal(Color.FromArgb(0, 0, 255), bitmap.GetPixel(0, 0));

            Assert.True(System.Net.IPAddress.TryParse(Network.Helper.GetLocalIP(), out var address));
            Assert.Equal(System.Net.Sockets.AddressFamily.InterNetwork, address.AddressFamily);
        }
    }
}
