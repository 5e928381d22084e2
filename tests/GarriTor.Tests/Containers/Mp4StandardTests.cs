using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using GarriTor.Adaptive.SmoothStreaming;
using GarriTor.Container;
using GarriTor.Container.MP4;
using Xunit;

namespace GarriTor.Tests.Containers
{
    /// <summary>
    /// MP4 reading and writing against ISO/IEC 14496-12 and the QuickTime file format, on files written
    /// by Mp4Writer and then edited box by box.
    /// </summary>
    public class Mp4StandardTests
    {
        /// <summary>An MP4 box as bytes: type, own content and child boxes, written back with fresh sizes.</summary>
        private sealed class RawBox
        {
            // The boxes whose children are edited, with the bytes of own content before the first child.
            private static readonly Dictionary<string, int> Heads = new Dictionary<string, int>
                { { "moov", 0 }, { "trak", 0 }, { "mdia", 0 }, { "minf", 0 }, { "stbl", 0 }, { "stsd", 8 }, { "mp4v", 78 } };
            public readonly string Type;
            public byte[] Content;
            public readonly List<RawBox> Children;

            public RawBox(string type, byte[] content, params RawBox[] children)
            {
                Type = type;
                Content = content;
                Children = children.ToList();
            }

            public static List<RawBox> Parse(byte[] data, int start, int end)
            {
                var boxes = new List<RawBox>();
                for (int size; start < end; start += size)
                {
                    size = data[start] << 24 | data[start + 1] << 16 | data[start + 2] << 8 | data[start + 3];
                    var type = Encoding.ASCII.GetString(data, start + 4, 4);
                    int head;
                    if (!Heads.TryGetValue(type, out head))
                        head = size - 8;
                    boxes.Add(new RawBox(type, data.Skip(start + 8).Take(head).ToArray(), Parse(data, start + 8 + head, start + size).ToArray()));
                }
                return boxes;
            }

            public byte[] ToArray()
            {
                var body = Content.Concat(Children.SelectMany(c => c.ToArray())).ToArray();
                return Int(body.Length + 8).Concat(Encoding.ASCII.GetBytes(Type)).Concat(body).ToArray();
            }

            /// <summary>The first box of the type at any depth, or null.</summary>
            public RawBox Find(string type)
            {
                return Children.FirstOrDefault(c => c.Type == type) ?? Children.Select(c => c.Find(type)).FirstOrDefault(f => f != null);
            }
        }

        internal static byte[] Int(int value)
        {
            return new[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
        }

        private static byte[] Sample(int track, int number)
        {
            return new byte[] { (byte)track, (byte)number, 0x55, 0x55 };
        }

        /// <summary>
        /// Two MPEG-4 visual tracks of 10 frames at 10 fps, written in turn, so their chunks (or fragments)
        /// alternate in the file.
        /// </summary>
        private static byte[] TwoTracks(bool fragments, int samplesPerChunk)
        {
            var output = new MemoryStream();
            var writer = new Mp4Writer();
            writer.Configuration.UseFragments = fragments;
            writer.Configuration.SamplesPerChunk = samplesPerChunk;
            var tracks = new List<TrackInfo>();
            for (var t = 0; t < 2; t++)
            {
                var info = Media.H264Track();
                info.Codec = Codec.Mpeg4V;
                tracks.Add(writer.AddTrack(info));
            }
            writer.Init(output);
            for (var i = 0; i < 10; i++)
                foreach (var track in tracks)
                    writer.WriteTrack(track, new MediaBuffer<byte>(Sample(track.TrackNumber, i), TimeSpan.FromMilliseconds(100 * i), TimeSpan.FromMilliseconds(100 * i + 100)) { IsKeyFrame = i == 0 });
            writer.Close();
            return output.ToArray();
        }

        /// <summary>The plain two-track file with its movie box (the last top-level box) changed by edit.</summary>
        private static Mp4Reader ReadEdited(Func<RawBox, RawBox> edit)
        {
            var file = TwoTracks(false, 2);
            var boxes = RawBox.Parse(file, 0, file.Length);
            boxes[boxes.Count - 1] = edit(boxes.Last());
            var reader = new Mp4Reader();
            Assert.True(reader.Init(new MemoryStream(boxes.SelectMany(b => b.ToArray()).ToArray())));
            return reader;
        }

        private static List<byte[]> ReadAll(Mp4Reader reader, int track)
        {
            return Media.ReadAll(reader, reader.Tracks.Single(t => t.TrackNumber == track)).Select(f => f.Buffer.ExtractArray()).ToList();
        }

        [Theory]
        [InlineData("sgpd")]
        [InlineData("cmov")]
        public void FindsTheTracksOfTheMovie(string form)
        {
            using (var reader = ReadEdited(moov =>
            {
                if (form == "sgpd")
                {
                    // A sample group box, which the reader skips, ends the last track and so the file.
                    moov.Children.Last().Find("stbl").Children.Add(new RawBox("sgpd", new byte[8]));
                    return moov;
                }
                // A compressed movie: cmov { dcom "zlib", cmvd { size, zlib data of the movie box } }.
                var plain = moov.ToArray();
                var deflated = new MemoryStream();
                using (var deflate = new DeflateStream(deflated, CompressionMode.Compress))
                    deflate.Write(plain, 0, plain.Length);
                var cmvd = Int(plain.Length).Concat(new byte[] { 0x78, 0x9C }).Concat(deflated.ToArray()).ToArray();
                return new RawBox("moov", new byte[0], new RawBox("cmov", new byte[0], new RawBox("dcom", Encoding.ASCII.GetBytes("zlib")), new RawBox("cmvd", cmvd)));
            }))
            {
                Assert.Equal(2, reader.Tracks.Count);
                Assert.Equal(Enumerable.Range(0, 10).Select(i => Sample(2, i)), ReadAll(reader, 2));
            }
        }

        [Fact]
        public void ReadsQuickTimeSampleEntries()
        {
            using (var reader = ReadEdited(moov =>
            {
                var trak = moov.Find("trak").ToArray();
                var video = moov.Find("stsd");
                // colr of type nclx: primaries, transfer, matrix and the full-range byte.
                video.Find("mp4v").Children.Add(new RawBox("colr", Encoding.ASCII.GetBytes("nclx").Concat(new byte[] { 0, 1, 0, 1, 0, 1, 0x80 }).ToArray()));
                // A second entry: a 26-byte tmcd with time scale 1000, frame duration 100 and 10 frames.
                var tmcd = new RawBox("tmcd", new byte[] { 0, 0, 0, 0, 0, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 3, 0xE8, 0, 0, 0, 100, 10, 0 });
                video.Children.Add(tmcd);
                video.Content[7] = 2;
                // The second track becomes a version 1 QuickTime sound description of AAC at 8 kHz, whose
                // wave box holds the 12-byte mp4a atom and the esds (AudioSpecificConfig 15 88).
                var sound = new byte[] { 0, 0, 0, 0, 0, 0, 0, 1, 0, 1, 0, 0, 0, 0, 0, 0, 0, 1, 0, 16, 0xFF, 0xFE, 0, 0, 0x1F, 0x40, 0, 0 }
                    .Concat(Int(1024)).Concat(Int(0)).Concat(Int(2)).Concat(Int(2)).ToArray();
                var esds = new byte[] { 0, 0, 0, 0, 3, 25, 0, 2, 0, 4, 17, 0x40, 0x15, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 5, 2, 0x15, 0x88, 6, 1, 2 };
                var wave = new RawBox("wave", new byte[0], new RawBox("frma", Encoding.ASCII.GetBytes("mp4a")), new RawBox("mp4a", new byte[4]), new RawBox("esds", esds), new RawBox("\0\0\0\0", new byte[0]));
                var audio = moov.Children.Last().Find("stsd");
                audio.Children[0] = new RawBox("mp4a", sound, wave);
                // A third track, a timecode track (handler tmcd), gets no TrackInfo.
                var timecode = RawBox.Parse(trak, 0, trak.Length)[0];
                timecode.Find("tkhd").Content[15] = 3;
                Encoding.ASCII.GetBytes("tmcd").CopyTo(timecode.Find("hdlr").Content, 8);
                timecode.Find("stsd").Children[0] = tmcd;
                moov.Children.Add(timecode);
                return moov;
            }))
            {
                Assert.Equal(new[] { Codec.Mpeg4V, Codec.Aac }, reader.Tracks.Select(t => t.Codec).ToArray());
                Assert.Equal(8000, reader.Tracks[1].Media.SampleFrequency);
                Assert.Equal(new byte[] { 0x15, 0x88 }, reader.Tracks[1].Media.DecoderSpecificData?.ToBinaryRepresentation(DecoderSpecificDataOutputType.Storage).ExtractArray());
                Assert.Equal(Enumerable.Range(0, 10).Select(i => Sample(2, i)), ReadAll(reader, 2));
            }
        }

        [Fact]
        public void ReadsInterleavedChunksOfOneSampleToChunkEntry()
        {
            // One stsc entry: from chunk 1 on, 2 samples a chunk; the chunks of the two tracks alternate.
            using (var reader = ReadEdited(moov =>
            {
                moov.Find("stsc").Content = new byte[] { 0, 0, 0, 0 }.Concat(Int(1)).Concat(Int(1)).Concat(Int(2)).Concat(Int(1)).ToArray();
                return moov;
            }))
                Assert.Equal(Enumerable.Range(0, 10).Select(i => Sample(1, i)), ReadAll(reader, 1));
        }

        [Fact]
        public void ReadsEachTrackOfTwoTrackFragments()
        {
            var file = TwoTracks(true, 4);
            using (var reader = new Mp4Reader())
            {
                Assert.True(reader.Init(new MemoryStream(file)));
                // All of one track, then all of the other.
                Assert.Equal(Enumerable.Range(0, 10).Select(i => Sample(1, i)), ReadAll(reader, 1));
                Assert.Equal(Enumerable.Range(0, 10).Select(i => Sample(2, i)), ReadAll(reader, 2));
            }
            using (var reader = new Mp4Reader())
            {
                Assert.True(reader.Init(new MemoryStream(file)));
                var aligned = new TimeAlignedReader(reader, reader.Tracks);
                var count = 0;
                while (aligned.GetNextFrame() != null)
                    count++;
                Assert.Equal(20, count);
            }
        }

        [Fact]
        public void RandomAccessEntriesTakeTheTimeScaleOfTheirTrack()
        {
            // Track 2 gets a time scale of 1000 (track 1 keeps 10000); an mfra after the movie box
            // holds a version 0 tfra of track 2 with one entry at 500, that is 0.5 s.
            var file = TwoTracks(false, 2);
            var boxes = RawBox.Parse(file, 0, file.Length);
            var mdhd = boxes.Last().Children.Last().Find("mdhd").Content;
            Int(1000).CopyTo(mdhd, mdhd[0] == 1 ? 20 : 12);
            var tfra = new byte[4].Concat(Int(2)).Concat(Int(0)).Concat(Int(1)).Concat(Int(500)).Concat(Int(0)).Concat(new byte[] { 1, 1, 1 }).ToArray();
            boxes.Add(new RawBox("mfra", new byte[0], new RawBox("tfra", tfra)));
            var root = new RootBox(new MemoryStream(boxes.SelectMany(b => b.ToArray()).ToArray()));
            Assert.True(root.Parse());
            Assert.Equal(TimeSpan.FromMilliseconds(500), root.FindChildFull<TrackFragmentRandomAccessBox>().TrackFragmentRandomAccessEntries.Single().Time);
        }

        [Fact]
        public void HintNoopConstructorAddsNoPayload()
        {
            // One RTP hint sample: one packet with an immediate constructor of 3 bytes and a no-op.
            var sample = new byte[] { 0, 1, 0, 0, 0, 0, 0, 0, 0, 96, 0, 1, 0, 0, 0, 2, 1, 3, 7, 8, 9 }.Concat(new byte[11]).Concat(new byte[16]).ToArray();
            var rtp = new Mp4RtpSample(new MP4StreamReader(new MemoryStream(sample)));
            rtp.Parse();
            Assert.Equal(new byte[] { 7, 8, 9 }, rtp.Packets.Single().ConstructPacket(null).DataPointer.ExtractArray());
        }

        [Fact]
        public void FragmentsKeepNegativeCompositionOffsetsAndKeyFlags()
        {
            // Decode order I P B B at 10 fps: presentation 0, 3, 1, 2 frames, so offsets 0, 2, -1, -1.
            var track = Media.H264Track();
            track.TrackNumber = 1;
            var fragment = new Mp4FragmentWriter(track, new MediaHeaderBox(0) { TimeScale = 10 }, new MP4WriterConfiguration());
            foreach (var frame in new[] { 0, 3, 1, 2 })
                fragment.AddSample(new MediaBuffer<byte>(new byte[] { (byte)frame }, TimeSpan.FromMilliseconds(100 * frame), TimeSpan.FromMilliseconds(100 * frame + 100)) { IsKeyFrame = frame == 0 });
            var output = new MemoryStream();
            fragment.CommitSamplesToTrun(new MP4StreamWriter(output));
            output.Position = 0;

            var reader = new Mp4FragmentReader();
            var frames = reader.GetFrames(reader.Parse(output), 10, TimeSpan.Zero);
            Assert.Equal(new[] { 0, 300, 100, 200 }, frames.Select(f => (int)Math.Round(f.StartTime.TotalMilliseconds)));
            Assert.Equal(new[] { true, false, false, false }, frames.Select(f => f.IsKeyFrame));
        }

        [Fact]
        public void WritesAv1AndHevcConfigurationBoxesUnderTheirOwnTypes()
        {
            foreach (var box in new Box[] { new AV1ConfigurationBox(), new HevcConfigurationBox() })
            {
                var output = new MemoryStream();
                box.WriteInto(new MP4StreamWriter(output));
                var bytes = output.ToArray();
                Assert.Equal(box is AV1ConfigurationBox ? "av1C" : "hvcC", Encoding.ASCII.GetString(bytes, 4, 4));
                Assert.Equal(box.FullTreeSize, bytes.Length);
            }
        }
    }
}
