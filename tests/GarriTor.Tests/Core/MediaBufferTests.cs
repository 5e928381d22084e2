using System;
using System.Collections.Generic;
using GarriTor.Helpers;
using Xunit;

namespace GarriTor.Tests.Core
{
    public class MediaBufferTests
    {
        [Fact]
        public void TimedSampleGivesDurationDeepCopyAndMetadata()
        {
            var sample = new MediaBuffer<byte>(new OffsetBuffer<byte>(new byte[] { 9, 1, 2, 3, 9 }, 1, 3),
                TimeSpan.FromSeconds(1), TimeSpan.FromSeconds(3)) { IsKeyFrame = true, PackageType = PackageType.Config };

            Assert.Equal(TimeSpan.FromSeconds(2), sample.Duration);

            var copy = sample.DeepCopy();
            Assert.Equal(new byte[] { 1, 2, 3 }, copy.Buffer.ExtractArray());
            copy.Buffer[0] = 7;
            Assert.Equal(1, sample.Buffer[0]);

            var target = new MediaBuffer<byte>(4).CopyMetaDataFrom(sample);
            Assert.Equal(sample.StartTime, target.StartTime);
            Assert.Equal(sample.EndTime, target.EndTime);
            Assert.True(target.IsKeyFrame);
            Assert.Equal(PackageType.Config, target.PackageType);
            Assert.Equal(4, target.Buffer.Count);
        }

        [Fact]
        public void CopyFromMoreThanTheWindowThrows()
        {
            var buffer = new OffsetBuffer<byte>(new byte[8], 4, 2);
            Assert.Throws<IndexOutOfRangeException>(() => buffer.CopyFrom(new byte[3], 0, 3));
            buffer.CopyFrom(new byte[] { 5, 6 }, 0, 2);
            Assert.Equal(new byte[] { 0, 0, 0, 0, 5, 6, 0, 0 }, buffer.Array);
        }
    }

    public class PictureTests
    {
        [Fact]
        public void PackedPicturesAndTemplates()
        {
            var rgb = new Rgb24PictureMediaBuffer(640, 480);
            Assert.Equal(1920, rgb.Stride);
            Assert.Equal(640 * 480 * 3, rgb.Buffer.Count);
            rgb.CheckPreconditions();

            var gray = PictureMediaBuffer.CreateFromTemplate<Gray8PictureMediaBuffer>(rgb);
            Assert.Equal(PictureFormat.Gray8, gray.Format);
            Assert.Equal(640, gray.Width);
            Assert.Equal(480, gray.Height);
            Assert.Equal(640 * 480, gray.Buffer.Count);

            var rgb32 = PictureMediaBuffer.CreateFromTemplate(new Rgb32PictureMediaBuffer(4, 2));
            Assert.IsType<Rgb32PictureMediaBuffer>(rgb32);
            Assert.Equal(16, rgb32.Stride);
        }

        [Fact]
        public void PlanarPicturesNeedTheirPlanes()
        {
            var yv12 = new Yv12PictureMediaBuffer(4, 2, new OffsetBuffer<byte>(12), new Dictionary<PlanarName, PlanarInformation>
            {
                { PlanarName.Y, new PlanarInformation(0, 4) }, { PlanarName.V, new PlanarInformation(8, 2) }, { PlanarName.U, new PlanarInformation(10, 2) }
            });
            Assert.Equal(PictureFormat.Yv12, yv12.Format);
            Assert.Throws<PreconditionFailedException>(() => PictureMediaBuffer.CreateFromTemplate<Gray8PictureMediaBuffer>(yv12));

            var onePlane = new Dictionary<PlanarName, PlanarInformation> { { PlanarName.Y, new PlanarInformation(0, 4) } };
            Assert.Throws<PreconditionFailedException>(() => new Nv12PictureMediaBuffer(4, 2, new OffsetBuffer<byte>(12), onePlane));
            Assert.Throws<PreconditionFailedException>(() => new Yuv420PictureMediaBuffer(4, 2, new OffsetBuffer<byte>(12), onePlane));
        }

        [Fact]
        public void CheckPreconditionsRejectsWrongSizes()
        {
            var small = new Rgb24PictureMediaBuffer(new OffsetBuffer<byte>(100), 10, 10);
            var error = Assert.Throws<PreconditionFailedException>(() => small.CheckPreconditions());
            Assert.Contains("too small", error.Message);

            var noSize = new Gray8PictureMediaBuffer(new OffsetBuffer<byte>(100));
            Assert.Throws<PreconditionFailedException>(() => noSize.CheckPreconditions());

            var badStride = new Gray8PictureMediaBuffer(10, 10) { Stride = 5 };
            Assert.Throws<PreconditionFailedException>(() => badStride.CheckPreconditions());
        }
    }
}
