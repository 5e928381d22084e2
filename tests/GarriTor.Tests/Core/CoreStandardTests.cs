using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using GarriTor.Rtsp;
using Xunit;

namespace GarriTor.Tests.Core
{
    public class CoreStandardTests
    {
        [Fact]
        public void Nv12AndYuv420PicturesKeepTheirFormatAndSize()
        {
            // 4:2:0 takes 12 bits a pixel: 640x480 NV12 is a 307200-byte Y plane and a 153600-byte UV plane.
            var nv12 = new Nv12PictureMediaBuffer(640, 480, new OffsetBuffer<byte>(460800), new Dictionary<PlanarName, PlanarInformation>
            {
                { PlanarName.Y, new PlanarInformation(0, 640) }, { PlanarName.N, new PlanarInformation(307200, 640) }
            }) { Stride = 640 };
            Assert.Equal(PictureFormat.Nv12, nv12.Format);
            nv12.CheckPreconditions();

            var yuv = new Yuv420PictureMediaBuffer(4, 2, new OffsetBuffer<byte>(12), new Dictionary<PlanarName, PlanarInformation>
            {
                { PlanarName.Y, new PlanarInformation(0, 4) }, { PlanarName.U, new PlanarInformation(8, 2) }, { PlanarName.V, new PlanarInformation(10, 2) }
            });
            Assert.Equal(PictureFormat.Yuv420, yuv.Format);
        }

        [Fact]
        public void PinAndFilesStartAtTheOffsetElement()
        {
            var buffer = new OffsetBuffer<short>(new short[] { 1, 2, 3, 4, 5 }, 2, 3);
            var file = Path.GetTempFileName();
            try
            {
                Assert.Equal(3, Marshal.ReadInt16(buffer.Pin()));
                buffer.SaveToFile(file);
                buffer.Unpin();
                buffer.AppendToFile(file);
                Assert.Equal(new byte[] { 3, 0, 4, 0, 5, 0, 3, 0, 4, 0, 5, 0 }, File.ReadAllBytes(file));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ExpiresReadsAZoneName()
        {
            var named = new Expires();
            var numeric = new Expires();
            Assert.True(named.Parse("Tue, 10 Jun 2003 04:00:00 EST"));
            Assert.True(numeric.Parse("Tue, 10 Jun 2003 04:00:00 -0500"));
            Assert.Equal(numeric.HttpTime, named.HttpTime);
        }
    }
}
