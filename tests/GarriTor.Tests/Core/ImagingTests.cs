using System;
using System.Collections.Generic;
using System.Linq;
using Acme.Imaging;
using GarriTor.Imaging;
using Xunit;

namespace GarriTor.Tests.Core
{
    public class ImagingTests
    {
        private static Gray8PictureMediaBuffer Picture(params string[] rows)
        {
            var picture = new Gray8PictureMediaBuffer(rows[0].Length, rows.Length);
            for (var y = 0; y < rows.Length; y++)
                for (var x = 0; x < rows[y].Length; x++)
                    picture.Buffer[y * picture.Stride + x] = rows[y][x] == '#' ? (byte)255 : (byte)0;
            return picture;
        }

        [Fact]
        public void BlobCounterFindsSeparateAreas()
        {
            // A one-pixel blob and a 2x2 blob in the last column; rectangles end one past the last pixel.
            var picture = Picture(
                "........",
                ".###...#",
                ".###....",
                ".###..#.",
                "......#.",
                "........",
                "......##",
                "......##");
            Func<PictureMediaBuffer, IEnumerable<string>> found = image => new BlobCounter { Threshold = 100 }.Process(image)
                .Select(b => $"{b.Rectangle.X},{b.Rectangle.Y} {b.Rectangle.Width}x{b.Rectangle.Height}: "
                + string.Join(" ", b.GetPointList().Select(p => p.X + "," + p.Y))).OrderBy(s => s);
            var expected = new[]
            {
                "1,1 3x3: 1,1 2,1 3,1 1,2 2,2 3,2 1,3 2,3 3,3",
                "6,3 1x2: 6,3 6,4",
                "6,6 2x2: 6,6 7,6 6,7 7,7",
                "7,1 1x1: 7,1",
            };
            Assert.Equal(expected, found(picture));
            Assert.Equal(0, picture.Buffer.Offset);

            // The same picture with its rows padded to a stride of 11 gives the same blobs.
            var padded = new Gray8PictureMediaBuffer(new OffsetBuffer<byte>(11 * 8), 8, 8) { Stride = 11 };
            for (var i = 0; i < 64; i++)
                padded.Buffer[i / 8 * 11 + i % 8] = picture.Buffer[i];
            Assert.Equal(expected, found(padded));
        }

        [Fact]
        public void AreasJoinedLaterBecomeOneBlob()
        {
            // Both arms start as separate labels and are merged by the bottom row.
            var blobs = new BlobCounter { Threshold = 100 }.Process(Picture(
                ".#...#.",
                ".#...#.",
                ".#####.",
                "......."));
            Assert.Single(blobs);
            Assert.Equal(9, blobs[0].GetPointList().Count);
        }

        [Fact]
        public void FaceDetectionResultCarriesFacesAndFeatures()
        {
            var face = new FaceWithFeatures(new Rectangle(40, 30, 10, 20));
            face.Features.Add(new FacialFeature(FacialFeatureType.Nose, new Point(25, 25)));
            var result = new FaceDetectionResult();
            result.Faces.Add(face);
            Assert.Equal(10, result.Faces[0].Location.Top.X);
            Assert.Equal(30, result.Faces[0].Location.Bottom.Y);
            Assert.Equal(FacialFeatureType.Nose, result.Faces[0].Features[0].Feature);
        }
    }
}
