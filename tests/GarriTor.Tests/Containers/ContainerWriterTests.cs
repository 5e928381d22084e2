using System.Collections.Generic;
using System.IO;
using System.Linq;
using GarriTor.Container;
using GarriTor.Container.MP4;
using Xunit;

namespace GarriTor.Tests.Containers
{
    public class ContainerWriterTests
    {
        /// <summary>Copies every track of the reader into the writer, frames interleaved by time.</summary>
        private static Dictionary<MediaContentType, int> Remux(IReader reader, IWriter writer, Stream output)
        {
            var counts = reader.Tracks.ToDictionary(t => t.MediaContentType, t => 0);
            var added = reader.Tracks.ToDictionary(t => t, t => writer.AddTrack(t.ShallowCopy()));
            Assert.True(writer.Init(output));
            var aligned = new TimeAlignedReader(reader, reader.Tracks);
            TimeAlignedReaderBuffer next;
            while ((next = aligned.GetNextFrame()) != null)
            {
                writer.WriteTrack(added[next.Track], next.Buffer);
                counts[next.Track.MediaContentType]++;
            }
            foreach (var track in added.Values)
                writer.EndTrack(track);
            writer.Dispose();
            return counts;
        }

        [Fact]
        public void RemuxesMp4IntoMatroska()
        {
            var output = new MemoryStream();
            Dictionary<MediaContentType, int> counts;
            using (var reader = new Mp4Reader())
            {
                Assert.True(reader.Init(Media.Path("a.mp4")));
                counts = Remux(reader, new MatroskaWriter(), output);
            }
            using (var reader = new MatroskaReader())
            {
                Assert.True(reader.Init(new MemoryStream(output.ToArray())));
                var video = reader.Tracks.Single(t => t.MediaContentType == MediaContentType.Video);
                var audio = reader.Tracks.Single(t => t.MediaContentType == MediaContentType.Audio);
                Assert.Equal(Codec.H264, video.Codec);
                Assert.Equal(Codec.Aac, audio.Codec);
                Assert.Equal(counts[MediaContentType.Video], Media.ReadAll(reader, video).Count);
                Assert.Equal(counts[MediaContentType.Audio], Media.ReadAll(reader, audio).Count);
            }
        }

        [Fact]
        public void WritesWebMThatReadsBack()
        {
            var output = new MemoryStream();
            using (var reader = new WebMReader())
            {
                Assert.True(reader.Init(Media.Path("a.webm")));
                Remux(reader, new WebMWriter(), output);
            }
            using (var reader = new WebMReader())
            {
                Assert.True(reader.Init(new MemoryStream(output.ToArray())));
                var video = reader.Tracks.Single();
                Assert.Equal(Codec.Vp8, video.Codec);
                Assert.Equal(10, Media.ReadAll(reader, video).Count);
            }
        }

        [Fact]
        public void WebMWithoutFramesReadsBackEmpty()
        {
            var output = new MemoryStream();
            using (var reader = new WebMReader())
            {
                Assert.True(reader.Init(Media.Path("a.webm")));
                var writer = new WebMWriter();
                var track = writer.AddTrack(reader.Tracks.Single().ShallowCopy());
                Assert.True(writer.Init(output));
                writer.EndTrack(track);
                writer.Dispose();
            }
            using (var reader = new WebMReader())
            {
                Assert.True(reader.Init(new MemoryStream(output.ToArray())));
                Assert.Empty(Media.ReadAll(reader, reader.Tracks.Single()));
            }
        }

        [Fact]
        public void WritesFlvThatReadsBack()
        {
            var units = Media.AccessUnits("a.264");
            var output = new MemoryStream();
            var writer = new FlvWriter();
            var track = writer.AddTrack(Media.H264Track());
            Assert.True(writer.Init(output));
            // The first access unit carries SPS and PPS: once as the configuration, then as a picture.
            writer.WriteTrack(track, new MediaBuffer<byte>(units[0].Buffer.ExtractArray()) { PackageType = PackageType.Config });
            foreach (var unit in units)
                writer.WriteTrack(track, unit);

            using (var reader = new FlvReader())
            {
                Assert.True(reader.Init(new MemoryStream(output.ToArray())));
                var video = reader.Tracks.Single();
                Assert.Equal(Codec.H264, video.Codec);
                Assert.Equal(64, ((VideoTrackDescriptor)video.Media).Width);
                var frames = Media.ReadAll(reader, video).Where(f => f.PackageType != PackageType.Config).ToList();
                Assert.Equal(units.Count, frames.Count);
                Assert.Equal(units[3].StartTime, frames[3].StartTime);
            }
        }

        [Fact]
        public void WritesFlvAudioAfterTheVideoTrackEnds()
        {
            var units = Media.AccessUnits("a.264");
            var output = new MemoryStream();
            var writer = new FlvWriter();
            var video = writer.AddTrack(Media.H264Track());
            var audio = writer.AddTrack(new TrackInfo(MediaContentType.Audio) { Codec = Codec.Aac });
            Assert.True(writer.Init(output));
            writer.WriteTrack(video, new MediaBuffer<byte>(units[0].Buffer.ExtractArray()) { PackageType = PackageType.Config });
            writer.WriteTrack(audio, new MediaBuffer<byte>(new byte[] { 0x15, 0x88 }) { PackageType = PackageType.Config });
            foreach (var unit in units)
                writer.WriteTrack(video, unit);
            // The video track ends first: the audio written after it follows the pictures.
            writer.EndTrack(video);
            writer.WriteTrack(audio, new MediaBuffer<byte>(new byte[] { 1, 2, 3, 4 }));

            using (var reader = new FlvReader())
            {
                Assert.True(reader.Init(new MemoryStream(output.ToArray())));
                var pictures = Media.ReadAll(reader, reader.Tracks.Single(t => t.Codec == Codec.H264));
                Assert.Equal(units.Count, pictures.Count(f => f.PackageType != PackageType.Config));
                var sound = Media.ReadAll(reader, reader.Tracks.Single(t => t.Codec == Codec.Aac));
                Assert.Equal(new byte[] { 1, 2, 3, 4 }, sound.Last().Buffer.ExtractArray());
            }
        }
    }
}
