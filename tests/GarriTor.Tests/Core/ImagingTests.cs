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
            var picture = Picture(
                "........",
                ".###....",
                ".###..#.",
                ".###..#.",
                "........",
                "........",
                "......##",
                "......##");
            var blobs = new BlobCounter { Threshold = 100 }.Process(picture);

            Assert.Equal(3, blobs.Count);
            var square = blobs.Single(b => b.GetPointList().Count == 9);
            Assert.Equal(1, square.Rectangle.Top.X);
            Assert.Equal(1, square.Rectangle.Top.Y);
            Assert.Equal(3, square.Rectangle.Bottom.X);
            Assert.Equal(3, square.Rectangle.Bottom.Y);
            Assert.Equal(0, picture.Buffer.Offset);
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
