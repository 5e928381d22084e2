using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using GarriTor.Adaptive.Common;
using GarriTor.Container;
using GarriTor.Container.AVI;
using GarriTor.Container.ExtendedM3U;
using GarriTor.Container.MP4;
using GarriTor.Wave;
using Xunit;

namespace GarriTor.Tests.Containers
{
    public class ContainerReaderTests
    {
        [Fact]
        public void ReadsFlvFromAFileAndFromHttp()
        {
            var bytes = File.ReadAllBytes(Media.Path("a.flv"));
            var listener = new HttpListener();
            var prefix = "http://127.0.0.1:" + FreePort() + "/";
            listener.Prefixes.Add(prefix);
            listener.Start();
            var server = new Thread(() =>
            {
                var context = listener.GetContext();
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            });
            server.Start();
            try
            {
                foreach (var source in new[] { Media.Path("a.flv"), prefix + "a.flv" })
                {
                    using (var reader = new FlvReader())
                    {
                        Assert.True(reader.Init(source));
                        var video = reader.Tracks.Single(t => t.MediaContentType == MediaContentType.Video);
                        var audio = reader.Tracks.Single(t => t.MediaContentType == MediaContentType.Audio);
                        Assert.Equal(Codec.H264, video.Codec);
                        Assert.NotNull(video.Media.DecoderSpecificData);
                        Assert.Equal(Codec.Aac, audio.Codec);
                        var frames = Media.ReadAll(reader, video);
                        Assert.Equal(PackageType.Config, frames[0].PackageType);
                        Assert.Equal(10, frames.Count(f => f.PackageType != PackageType.Config && f.Buffer.Count > 0));
                    }
                }
            }
            finally
            {
                listener.Close();
            }
        }

        [Fact]
        public void ReadsAnFlvFileThatIsOpenForReadingElsewhere()
        {
            using (File.OpenRead(Media.Path("a.flv")))
            using (var reader = new FlvReader())
                Assert.True(reader.Init(Media.Path("a.flv")));
        }

        [Fact]
        public void ReadsWebM()
        {
            using (var reader = new WebMReader())
            {
                Assert.True(reader.Init(Media.Path("a.webm")));
                var video = reader.Tracks.Single();
                Assert.Equal(Codec.Vp8, video.Codec);
                Assert.Equal(10, Media.ReadAll(reader, video).Count);
            }
        }

        [Fact]
        public void ReadsAvi()
        {
            using (var reader = new AviReader2())
            {
                Assert.True(reader.Init(Media.Path("a.avi")));
                var video = reader.Tracks.Single(t => t.MediaContentType == MediaContentType.Video);
                var audio = reader.Tracks.Single(t => t.MediaContentType == MediaContentType.Audio);
                Assert.Equal(Codec.Mpeg4V, video.Codec);
                Assert.Equal(Codec.Mp3, audio.Codec);
                // The index lists 12 video chunks (two of them empty drop frames).
                var frames = Media.ReadAll(reader, video);
                Assert.Equal(12, frames.Count);
                Assert.True(frames[0].IsKeyFrame);
            }
            // Disposing the reader closes the file it opened.
            using (File.Open(Media.Path("a.avi"), FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
        }

        [Fact]
        public void ReadsMpeg2TsWithH264AndAac()
        {
            using (var reader = new Mpeg2TsReader())
            {
                Assert.True(reader.Init(Media.Path("a.ts")));
                var video = reader.Tracks.Single(t => t.Codec == Codec.H264);
                var audio = reader.Tracks.Single(t => t.Codec == Codec.Aac);
                Assert.Equal(8000, audio.Media.SampleFrequency);
                Assert.IsType<H264DecoderSpecificData>(video.Media.DecoderSpecificData);
                // a.ts holds 10 video PES packets and 3 audio PES packets; the last frames are handed
                // out too, and each track reads to its end.
                Assert.Equal(10, Media.ReadAll(reader, video).Count);
                Assert.Equal(3, Media.ReadAll(reader, audio).Count);
            }
        }

        [Fact]
        public void ReadsMp3AfterItsId3Tag()
        {
            // The file starts with an ID3v2.3 tag holding the title "Tone"; the tag is read whole
            // and the stream left at the first frame.
            using (var file = File.OpenRead(Media.Path("a.mp3")))
            {
                var tag = new Id3Tag(file);
                Assert.Contains("Tone", Encoding.ASCII.GetString(tag.RawData));
                Assert.Equal(tag.RawData.Length, file.Position);
                Assert.Equal(0xFF, file.ReadByte());
            }
            using (var reader = new Mp3Reader())
            {
                Assert.True(reader.Init(Media.Path("a.mp3")));
                var track = reader.Tracks.Single();
                Assert.Equal(22050, track.Media.SampleFrequency);
                var frames = Media.ReadAll(reader, track);
                // 1 s at 22050 Hz in frames of 576 samples, plus the encoder's info frame.
                Assert.InRange(frames.Count, 38, 42);
            }
        }

        [Fact]
        public void ReadsRawH265()
        {
            using (var reader = new H265NalReader())
            {
                Assert.True(reader.Init(Media.Path("a.265")));
                var video = reader.Tracks.Single();
                Assert.Equal(64, ((VideoTrackDescriptor)video.Media).Width);
                // Init takes the parameter sets to set up the track; the SEI and the IDR picture,
                // which follow after three-byte start codes, and the other 9 pictures follow.
                Assert.Equal(11, Media.ReadAll(reader, video).Count);
            }
        }

        [Fact]
        public void TurnsAdtsIntoRawAac()
        {
            var adts = new OffsetBuffer<byte>(new byte[] { 0xFF, 0xF1, 0x6C, 0x40, 0x01, 0x7F, 0xFC, 1, 2, 3, 4 });
            var package = new AacTransform().TransformAdts(new MediaBuffer<byte>(adts), true);
            // AAC LC, 8 kHz (index 11), mono.
            Assert.Equal(new byte[] { 0x15, 0x88 }, package.DecSpec);
            Assert.Equal(8000, package.SampleFrequency);
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, package.FrameData.Buffer.ExtractArray());
        }

        [Fact]
        public void ParsesAnHlsPlaylist()
        {
            var playlist = "#EXTM3U\n#EXT-X-TARGETDURATION:10\n#EXT-X-PLAYLIST-TYPE:VOD\n#EXTINF:9.5,first\nhttp://127.0.0.1/seg1.ts\n#EXTINF:10,\nhttp://127.0.0.1/seg2.ts\n#EXTINF:3.25,last\nhttp://127.0.0.1/seg3.ts\n#EXT-X-ENDLIST\n";
            var lines = ParseHls(playlist);
            var durations = lines.Where(l => l.Contains("EXTINF")).ToList();
            Assert.Equal(3, durations.Count);
            Assert.Contains("Duration: 3.25", durations[2]);
            Assert.Contains(lines, l => l.EndsWith("Value: VOD"));
        }

        [Fact]
        public void WritesWavThatReadsBackAndInterleavesPcm()
        {
            var left = new OffsetBuffer<byte>(new byte[] { 1, 2, 3, 4 });
            var right = new OffsetBuffer<byte>(new byte[] { 5, 6, 7, 8 });
            var stereo = AudioInterleaver.Interleave(new List<OffsetBuffer<byte>> { left, right });
            Assert.Equal(new byte[] { 1, 2, 5, 6, 3, 4, 7, 8 }, stereo.ExtractArray());
            var channels = AudioDeinterleaver.Deinterleave(stereo, 2);
            Assert.Equal(new byte[] { 5, 6, 7, 8 }, channels[1].ExtractArray());

            var pcm = Enumerable.Range(0, 16000).Select(i => (byte)i).ToArray();
            var output = new MemoryStream();
            var writer = new WaveWriter();
            var track = new TrackInfo(MediaContentType.Audio) { Codec = Codec.Pcm };
            var audio = (AudioTrackDescriptor)track.Media;
            audio.SampleFrequency = 8000;
            audio.Channels = 1;
            audio.BitsPerSample = 16;
            track = writer.AddTrack(track);
            Assert.True(writer.Init(output));
            writer.WriteTrack(track, new MediaBuffer<byte>(pcm));
            writer.Dispose();

            using (var reader = new WaveReader())
            {
                Assert.True(reader.Init(new MemoryStream(output.ToArray())));
                var read = reader.Tracks.Single();
                Assert.Equal(Codec.Pcm, read.Codec);
                Assert.Equal(8000, read.Media.SampleFrequency);
                var bytes = Media.ReadAll(reader, read).SelectMany(f => f.Buffer.ExtractArray()).ToArray();
                Assert.Equal(pcm, bytes);
            }

            // A non-PCM format header (tag 2) with no extra bytes still carries its zero Size field.
            var header = new byte[] { 2, 0, 1, 0, 0x40, 0x1F, 0, 0, 0, 0, 0, 0, 1, 0, 4, 0, 0, 0 };
            var written = new MemoryStream();
            new WaveFormatExtensible(new MemoryStream(header)).WriteTo(new BinaryWriter(written));
            Assert.Equal(header, written.ToArray());
        }

        internal static int FreePort()
        {
            var socket = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            socket.Start();
            var port = ((IPEndPoint)socket.LocalEndpoint).Port;
            socket.Stop();
            return port;
        }

        /// <summary>Parses the playlist and returns the lines the parser traces.</summary>
        internal static List<string> ParseHls(string playlist)
        {
            var lines = new List<string>();
            var listener = new CollectingListener(lines);
            Trace.Listeners.Add(listener);
            try
            {
                new M3U8Parser(new MemoryStream(Encoding.ASCII.GetBytes(playlist))).Parse();
            }
            finally
            {
                Trace.Listeners.Remove(listener);
            }
            return lines;
        }

        private sealed class CollectingListener : TraceListener
        {
            private readonly List<string> lines;

            public CollectingListener(List<string> lines)
            {
                this.lines = lines;
            }

            public override void Write(string message)
            {
            }

            public override void WriteLine(string message)
            {
                lines.Add(message);
            }
        }
    }
}
