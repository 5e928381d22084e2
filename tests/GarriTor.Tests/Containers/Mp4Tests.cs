using System;
using System.IO;
using System.Linq;
using GarriTor.Container;
using GarriTor.Container.MP4;
using Xunit;

namespace GarriTor.Tests.Containers
{
    public class Mp4Tests
    {
        [Fact]
        public void ReadsAPlainMp4()
        {
            using (var reader = new Mp4Reader())
            {
                Assert.True(reader.Init(Media.Path("a.mp4")));
                Assert.False(reader.IsFragmented);
                var video = reader.Tracks.Single(t => t.MediaContentType == MediaContentType.Video);
                var audio = reader.Tracks.Single(t => t.MediaContentType == MediaContentType.Audio);
                Assert.Equal(Codec.H264, video.Codec);
                Assert.Equal(64, ((VideoTrackDescriptor)video.Media).Width);
                Assert.Equal(Codec.Aac, audio.Codec);
                Assert.Equal(8000, audio.Media.SampleFrequency);
                var frames = Media.ReadAll(reader, video);
                Assert.Equal(10, frames.Count);
                Assert.True(frames[0].IsKeyFrame);
                Assert.Equal(TimeSpan.FromMilliseconds(900), frames[9].StartTime);
                Assert.NotEmpty(Media.ReadAll(reader, audio));
            }
        }

        [Fact]
        public void ReadsAFragmentedMp4()
        {
            using (var reader = new Mp4Reader())
            {
                Assert.True(reader.Init(Media.Path("frag.mp4")));
                Assert.True(reader.IsFragmented);
                var video = reader.Tracks.Single(t => t.MediaContentType == MediaContentType.Video);
                var frames = Media.ReadAll(reader, video);
                Assert.Equal(10, frames.Count);
                Assert.Equal(TimeSpan.FromMilliseconds(100), frames[2].StartTime - frames[1].StartTime);
            }
        }

        [Fact]
        public void ReadsRtpHintFrames()
        {
            using (var reader = new Mp4Reader())
            {
                Assert.True(reader.Init(Media.Path("hint.mp4")));
                var hint = reader.Tracks.Single(t => t.MediaContentType == MediaContentType.Hint);
                var frame = reader.GetNextHintFrame(hint);
                Assert.NotNull(frame);
                Assert.True(frame.PacketCount > 0 && frame.TotalPayloadSize > 0);
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void WritesMp4ThatReadsBack(bool fragments)
        {
            var units = Media.AccessUnits("a.264");
            var output = new MemoryStream();
            var writer = new Mp4Writer();
            writer.Configuration.UseFragments = fragments;
            writer.Configuration.SamplesPerChunk = 4;
            var track = Media.H264Track();
            if (fragments)
                ((VideoTrackDescriptor)track.Media).DecoderSpecificData = new H264DecoderSpecificData(new OffsetBuffer<byte>(units[0].Buffer.ExtractArray()), H264DecoderSpecificDataInputType.FromSpsPpsNal);
            track = writer.AddTrack(track);
            Assert.True(writer.Init(output));
            foreach (var unit in units)
                writer.WriteTrack(track, unit);
            writer.Close();

            using (var reader = new Mp4Reader())
            {
                Assert.True(reader.Init(new MemoryStream(output.ToArray())));
                Assert.Equal(fragments, reader.IsFragmented);
                var video = reader.Tracks.Single();
                Assert.Equal(Codec.H264, video.Codec);
                var frames = Media.ReadAll(reader, video);
                Assert.Equal(units.Count, frames.Count);
                Assert.True(frames[0].IsKeyFrame);
            }
        }
    }
}
