using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using GarriTor.Adaptive;
using GarriTor.Adaptive.Common;
using GarriTor.Adaptive.SmoothStreaming;
using GarriTor.Container;
using GarriTor.Protocols.Adaptive.Dash;
using Xunit;

namespace GarriTor.Tests.Containers
{
    public class AdaptiveTests
    {
        /// <summary>Serves the files of a folder on 127.0.0.1 until disposed.</summary>
        internal sealed class FolderServer : IDisposable
        {
            private readonly HttpListener listener = new HttpListener();
            public readonly string Url;

            public FolderServer(string folder, Func<string, string> map = null)
            {
                Url = "http://127.0.0.1:" + ContainerReaderTests.FreePort() + "/";
                listener.Prefixes.Add(Url);
                listener.Start();
                new Thread(() =>
                {
                    while (listener.IsListening)
                    {
                        HttpListenerContext context;
                        try { context = listener.GetContext(); }
                        catch (Exception) { return; }
                        var name = Uri.UnescapeDataString(context.Request.Url.AbsolutePath.TrimStart('/'));
                        var path = Path.Combine(folder, map?.Invoke(name) ?? name);
                        if (File.Exists(path))
                        {
                            var bytes = File.ReadAllBytes(path);
                            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        }
                        else
                        {
                            context.Response.StatusCode = 404;
                        }
                        context.Response.Close();
                    }
                }) { IsBackground = true }.Start();
            }

            public void Dispose()
            {
                listener.Close();
            }
        }

        [Fact]
        public void PackagesSmoothStreamingAndPlaysItBackOverHttp()
        {
            var folder = Media.TempDir();
            var units = Media.AccessUnits("a.264");
            var server = new SmoothStreamingServer { FragmentLookAheadCount = 0 };
            server.ContainerConfiguration.OutputDirectory = folder;
            server.ContainerConfiguration.ApproximateChunkDuration = TimeSpan.FromSeconds(0.45);
            var level = new ExtendedTrackInfo { MediaContentType = MediaContentType.Video, Codec = Codec.H264 };
            level.Media = new VideoTrackDescriptor { Width = 64, Height = 48, Framerate = 10, Bitrate = 100000 };
            level.Media.DecoderSpecificData = new H264DecoderSpecificData(new OffsetBuffer<byte>(units[0].Buffer.ExtractArray()), H264DecoderSpecificDataInputType.FromSpsPpsNal);
            var track = new SmoothStreamingAdaptiveTrackInfo { MediaContentType = MediaContentType.Video, Codec = Codec.H264, Media = level.Media };
            track.Adaptations.Add(level);
            server.AddTrack(track);
            foreach (var unit in units)
                server.WriteTrack(track, unit.Duration, new List<AdaptiveSample> { new AdaptiveSample { Track = level, Sample = unit } });

            var fragments = Directory.GetFiles(folder, "*", SearchOption.AllDirectories).Where(f => f.Contains("Fragments")).OrderBy(f => f.Length).ThenBy(f => f).ToList();
            Assert.Equal(2, fragments.Count);
            // The second chunk starts after five whole 100 ms samples.
            Assert.EndsWith("=5000000)", fragments[1]);
            using (var file = File.OpenRead(fragments[0]))
            {
                var reader = new Mp4FragmentReader();
                var pair = reader.Parse(file);
                Assert.Equal(5, reader.GetFrames(pair, 10000000, TimeSpan.Zero).Count);
            }

            using (var http = new FolderServer(folder, name => name == "Manifest" ? "Manifest.ismc" : name))
            using (var client = new SmoothStreamingClient(http.Url, http.Url + "Manifest"))
            {
                Assert.True(client.Init());
                var played = client.AdaptiveTracks.Single();
                played.SelectBitrate(100000);
                played.Active = true;
                var samples = new List<AdaptiveSample>();
                var watch = Stopwatch.StartNew();
                while (samples.Count < 10 && watch.Elapsed < TimeSpan.FromSeconds(20))
                {
                    var sample = played.GetNextSample();
                    if (sample == null)
                        Thread.Sleep(50);
                    else
                        samples.Add(sample);
                }
                Assert.Equal(10, samples.Count);
                Assert.Equal(units[9].Buffer.Count, samples[9].Sample.Buffer.Count);
            }
        }
    
        [Fact]
        public void SmoothStreamingClientInitFailsWhenTheManifestIsMissingOrNotXml()
        {
            var folder = Media.TempDir();
            File.WriteAllText(Path.Combine(folder, "Manifest"), "not a manifest");
            using (var http = new FolderServer(folder))
            {
                foreach (var name in new[] { "Missing", "Manifest" })
                    using (var client = new SmoothStreamingClient(http.Url, http.Url + name))
                        Assert.False(client.Init());
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void PackagesDashSegmentsAndTheMpd(bool dynamic)
        {
            var folder = Media.TempDir();
            // Fed from an MP4 file: the samples are already length-prefixed NAL units.
            List<MediaBuffer<byte>> units;
            TrackInfo source;
            using (var mp4 = new Mp4Reader())
            {
                Assert.True(mp4.Init(Media.Path("a.mp4")));
                source = mp4.Tracks.Single(t => t.MediaContentType == MediaContentType.Video);
                units = Media.ReadAll(mp4, source);
            }
            DashIsoWriter writer;
            if (dynamic)
                writer = new DashIsoWriter(new DashDynamicWriterConfiguration(folder) { SegmentDuration = TimeSpan.FromSeconds(0.5), MinimumUpdatePeriod = TimeSpan.FromSeconds(2) });
            else
                writer = new DashIsoWriter(new DashStaticWriterConfiguration(folder) { SegmentDuration = TimeSpan.FromSeconds(0.5) });
            var flushed = new List<long>();
            writer.AfterSegmentFlush += (s, e) => flushed.Add(e.SegmentInformation.SegmentToBeWritten);
            ((VideoTrackDescriptor)source.Media).Framerate = 10;
            var track = writer.AddTrack(source);
            Assert.True(writer.Init("manifest.mpd"));
            foreach (var unit in units)
                Assert.True(writer.WriteTrack(track, unit));
            writer.Dispose();

            // a.mp4 has one key frame, the first, and a segment starts only on a key frame.
            Assert.Equal(new long[] { 1 }, flushed);
            var mpd = System.Xml.Linq.XDocument.Load(Path.Combine(folder, "manifest.mpd"));
            var template = mpd.Descendants().Single(e => e.Name.LocalName == "SegmentTemplate");
            Assert.Equal("Segment1_$Number$.mp4", (string)template.Attribute("media"));
            Assert.Equal("1.mp4", (string)template.Attribute("initialization"));
            Assert.Equal(dynamic ? "PT2S" : null, (string)mpd.Root.Attribute("minimumUpdatePeriod"));
            if (!dynamic)
                Assert.Equal("PT1S", (string)mpd.Root.Attribute("mediaPresentationDuration"));

            // The init segment's default sample duration is one frame at its time scale.
            using (var stream = File.OpenRead(Path.Combine(folder, "1.mp4")))
            {
                var init = new Container.MP4.RootBox(stream);
                init.Parse();
                Assert.Equal(init.FindChildFull<Container.MP4.MediaHeaderBox>().TimeScale / 10, init.FindChildFull<Container.MP4.TrackExtendsBox>().DefaultSampleDuration);
            }

            // The init segment followed by the media segments is one fragmented MP4 file.
            var whole = new MemoryStream();
            foreach (var name in new[] { "1.mp4", "Segment1_1.mp4" })
            {
                var bytes = File.ReadAllBytes(Path.Combine(folder, name));
                whole.Write(bytes, 0, bytes.Length);
            }
            whole.Position = 0;
            using (var reader = new Mp4Reader())
            {
                Assert.True(reader.Init(whole));
                Assert.True(reader.IsFragmented);
                var frames = Media.ReadAll(reader, reader.Tracks.Single());
                Assert.Equal(units.Count, frames.Count);
                Assert.Equal(TimeSpan.FromMilliseconds(900), frames[9].StartTime);
            }
        }
    }
}
