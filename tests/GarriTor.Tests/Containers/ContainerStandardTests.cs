using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using GarriTor.Container;
using GarriTor.Container.AVI;
using GarriTor.Container.Elements;
using GarriTor.MotionJpeg;
using Xunit;

namespace GarriTor.Tests.Containers
{
    /// <summary>Container details held against the format standards, on input made for each test.</summary>
    public class ContainerStandardTests
    {
        [Fact]
        public void FlvKeepsAudioBytesAndWholeNalUnitsAndEachTrackReadsToItsEnd()
        {
            // The first access unit of a.264: SPS (23 bytes) and PPS (5 bytes) after 4-byte start codes,
            // then the IDR slice after a 3-byte one, 1347 bytes in all.
            var au = File.ReadAllBytes(Media.Path("a.264")).Take(1347).ToArray();
            var unit = new MediaBuffer<byte>(au) { IsKeyFrame = true };
            var expected = new[] { (4, 23), (31, 5), (39, au.Length - 39) }
                .SelectMany(n => Mp4StandardTests.Int(n.Item2).Concat(au.Skip(n.Item1).Take(n.Item2))).ToArray();

            var output = new MemoryStream();
            var writer = new FlvWriter();
            var video = writer.AddTrack(Media.H264Track());
            var audio = new TrackInfo(MediaContentType.Audio) { Codec = Codec.Aac };
            ((AudioTrackDescriptor)audio.Media).SampleFrequency = 8000;
            audio = writer.AddTrack(audio);
            Assert.True(writer.Init(output));
            writer.WriteTrack(video, new MediaBuffer<byte>(au) { PackageType = PackageType.Config });
            writer.WriteTrack(audio, new MediaBuffer<byte>(new byte[] { 0x15, 0x88 }) { PackageType = PackageType.Config });
            writer.WriteTrack(video, unit);
            writer.WriteTrack(audio, new MediaBuffer<byte>(new byte[] { 1, 2, 3, 4 }));

            using (var reader = new FlvReader())
            {
                Assert.True(reader.Init(new MemoryStream(output.ToArray())));
                var pictures = Media.ReadAll(reader, reader.Tracks.Single(t => t.Codec == Codec.H264));
                Assert.Equal(expected, pictures.Single(f => f.PackageType != PackageType.Config).Buffer.ExtractArray());
                var sound = Media.ReadAll(reader, reader.Tracks.Single(t => t.Codec == Codec.Aac));
                Assert.Equal(new[] { new byte[] { 0x15, 0x88 }, new byte[] { 1, 2, 3, 4 } }, sound.Select(f => f.Buffer.ExtractArray()));
            }
        }

        [Fact]
        public void FlvMp3AndSpeexFramesCarryTheAudioFlagByteAndThePreviousTagSize()
        {
            var output = new MemoryStream();
            var writer = new FlvWriter();
            var audio = new TrackInfo(MediaContentType.Audio) { Codec = Codec.Mp3 };
            ((AudioTrackDescriptor)audio.Media).SampleFrequency = 44100;
            ((AudioTrackDescriptor)audio.Media).Channels = 2;
            audio = writer.AddTrack(audio);
            Assert.True(writer.Init(output));
            var frames = Enumerable.Range(0, 4).Select(i => new byte[] { 0xFF, 0xFB, 0x90, (byte)i }).ToArray();
            foreach (var frame in frames)
                writer.WriteTrack(audio, new MediaBuffer<byte>(frame));

            // MP3 at 44 kHz, 16-bit, stereo (0x2F) before the frame; the tag's size (11 + 5) after it.
            var bytes = output.ToArray();
            var at = Enumerable.Range(1, bytes.Length - 4).First(i => bytes[i] == 0xFF && bytes[i + 1] == 0xFB && bytes[i + 3] == 0);
            Assert.Equal(new byte[] { 0x2F, 0xFF, 0xFB, 0x90, 0, 0, 0, 0, 16 }, bytes.Skip(at - 1).Take(9));
            using (var reader = new FlvReader())
            {
                Assert.True(reader.Init(new MemoryStream(bytes)));
                Assert.Equal(Codec.Mp3, reader.Tracks.Single().Codec);
                Assert.Equal(frames, Media.ReadAll(reader, reader.Tracks.Single()).Select(f => f.Buffer.ExtractArray()));
            }

            // Another codec than AAC or MP3, here Speex, takes its own flag byte and size the same way.
            output = new MemoryStream();
            writer = new FlvWriter();
            audio = writer.AddTrack(new TrackInfo(MediaContentType.Audio) { Codec = Codec.SpeexNb });
            Assert.True(writer.Init(output));
            foreach (var frame in frames)
                writer.WriteTrack(audio, new MediaBuffer<byte>(frame));
            using (var reader = new FlvReader())
            {
                Assert.True(reader.Init(new MemoryStream(output.ToArray())));
                Assert.Equal(Codec.SpeexNb, reader.Tracks.Single().Codec);
                Assert.Equal(frames, Media.ReadAll(reader, reader.Tracks.Single()).Select(f => f.Buffer.ExtractArray()));
            }
        }

        [Fact]
        public void FlvReaderTakesASecondScriptTagADateInTheMetadataAndASeekBack()
        {
            var flv = File.ReadAllBytes(Media.Path("a.flv")).ToList();
            // onMetaData (293 bytes of data at 24, 13 entries) gets a date, a double and a time
            // zone, between the values of "duration" and "width".
            flv.InsertRange(61, new byte[] { 0, 12 }.Concat(Encoding.ASCII.GetBytes("metadatadate")).Concat(new byte[] { 11, 0x42, 0x78, 0, 0, 0, 0, 0, 0, 0, 0 }));
            flv.RemoveRange(14, 3);
            flv.InsertRange(14, Mp4StandardTests.Int(293 + 25).Skip(1));
            flv[41] = 14;
            flv.RemoveRange(342, 4);
            flv.InsertRange(342, Mp4StandardTests.Int(11 + 293 + 25));
            // A second script tag follows it.
            var cuePoint = new byte[] { 2, 0, 10 }.Concat(Encoding.ASCII.GetBytes("onCuePoint")).Concat(new byte[] { 3, 0, 0, 9 }).ToArray();
            flv.InsertRange(346, new byte[] { 18, 0, 0, (byte)cuePoint.Length, 0, 0, 0, 0, 0, 0, 0 }.Concat(cuePoint).Concat(Mp4StandardTests.Int(11 + cuePoint.Length)));
            using (var reader = new FlvReader())
            {
                Assert.True(reader.Init(new MemoryStream(flv.ToArray())));
                var video = reader.Tracks.Single(t => t.MediaContentType == MediaContentType.Video);
                var audio = reader.Tracks.Single(t => t.MediaContentType == MediaContentType.Audio);
                Assert.Equal(64, ((VideoTrackDescriptor)video.Media).Width);
                Assert.Equal(48, ((VideoTrackDescriptor)video.Media).Height);

                // Reading video queues the audio tags in between; a seek to the start drops them.
                for (var i = 0; i < 3; i++)
                    Assert.NotNull(reader.GetNextFrame(video));
                reader.Position = TimeSpan.Zero;
                Assert.Equal(10, Media.ReadAll(reader, audio).Count);
            }
        }

        [Fact]
        public void WavReaderHandsOutWholeSamplesAt11025Hz()
        {
            // Half a second of 16-bit mono at 11025 Hz is 11025 bytes, not a whole number of samples.
            var output = new MemoryStream();
            var writer = new WaveWriter();
            var track = new TrackInfo(MediaContentType.Audio) { Codec = Codec.Pcm };
            ((AudioTrackDescriptor)track.Media).SampleFrequency = 11025;
            ((AudioTrackDescriptor)track.Media).Channels = 1;
            ((AudioTrackDescriptor)track.Media).BitsPerSample = 16;
            track = writer.AddTrack(track);
            Assert.True(writer.Init(output));
            writer.WriteTrack(track, new MediaBuffer<byte>(new byte[2 * 11025]));
            writer.Dispose();
            using (var reader = new WaveReader())
            {
                Assert.True(reader.Init(new MemoryStream(output.ToArray())));
                var frames = Media.ReadAll(reader, reader.Tracks.Single());
                Assert.All(frames, f => Assert.Equal(0, f.Buffer.Count % 2));
                Assert.Equal(TimeSpan.FromSeconds(1), frames.Last().EndTime);
            }
        }

        [Fact]
        public void MatroskaBlockGroupsHoldTheirBlocksAndMarkNonKeyFramesByAReference()
        {
            var output = new MemoryStream();
            var writer = new MatroskaWriter();
            writer.Configuration.UseBlockGroups = true;
            var track = writer.AddTrack(Media.H264Track());
            Assert.True(writer.Init(output));
            foreach (var unit in Media.AccessUnits("a.264").Take(8))
                writer.WriteTrack(track, unit);
            writer.Close();

            using (var reader = new MatroskaReader())
            {
                Assert.True(reader.Init(new MemoryStream(output.ToArray())));
                Assert.Equal("K.......", string.Concat(Media.ReadAll(reader, reader.Tracks.Single()).Select(f => f.IsKeyFrame ? "K" : ".")));
            }
        }

        [Fact]
        public void LiveMatroskaKeepsKeyFlagsFullClustersAndTheLastCluster()
        {
            var output = new MemoryStream();
            var writer = new MatroskaWriter();
            writer.Configuration.LiveStream = true;
            writer.Configuration.SimpleBlocksPerCluster = 10;
            var track = new TrackInfo(MediaContentType.Video) { Codec = Codec.Vp8 };
            ((VideoTrackDescriptor)track.Media).Width = 8;
            ((VideoTrackDescriptor)track.Media).Height = 8;
            track = writer.AddTrack(track);
            Assert.True(writer.Init(output));
            for (var i = 0; i < 20; i++)
            {
                var start = TimeSpan.FromMilliseconds(100 * i);
                // Each frame sits one byte into its array.
                writer.WriteTrack(track, new MediaBuffer<byte>(new byte[] { 0x55, 0xF0, 0x0D, (byte)i }, 1, 3, start, start + TimeSpan.FromMilliseconds(100)) { IsKeyFrame = i % 10 == 0 });
            }
            writer.Close();

            var bytes = output.ToArray();
            var clusters = Enumerable.Range(0, bytes.Length - 3).Count(i => bytes[i] == 0x1F && bytes[i + 1] == 0x43 && bytes[i + 2] == 0xB6 && bytes[i + 3] == 0x75);
            Assert.Equal(2, clusters);
            // A single frame is not laced: the flags byte (key, no lacing) comes right before the frame.
            Assert.Equal(0x80, bytes[Enumerable.Range(1, bytes.Length - 3).First(i => bytes[i] == 0xF0 && bytes[i + 1] == 0x0D && bytes[i + 2] == 0) - 1]);
            using (var reader = new MatroskaReader())
            {
                Assert.True(reader.Init(new MemoryStream(bytes)));
                var frames = Media.ReadAll(reader, reader.Tracks.Single());
                Assert.Equal(Enumerable.Range(0, 20).Select(i => (byte)i), frames.Select(f => f.Buffer.ExtractArray()[2]));
                Assert.Equal(Enumerable.Range(0, 20).Select(i => i % 10 == 0), frames.Select(f => f.IsKeyFrame));
            }
        }

        [Fact]
        public void MatroskaReaderKeepsTheKeyFlagOfLacedFramesAndTheFramesHeldForOtherTracks()
        {
            var file = new byte[]
            {
                0x1A, 0x45, 0xDF, 0xA3, 0x87, 0x42, 0x82, 0x84, (byte)'w', (byte)'e', (byte)'b', (byte)'m',
                0x18, 0x53, 0x80, 0x67, 0xD9,
                0x16, 0x54, 0xAE, 0x6B, 0xB5,
                // Track 1: VP8 video, 8x8.
                0xAE, 0x95, 0xD7, 0x81, 0x01, 0x83, 0x81, 0x01, 0x86, 0x85, (byte)'V', (byte)'_', (byte)'V', (byte)'P', (byte)'8',
                0xE0, 0x86, 0xB0, 0x81, 0x08, 0xBA, 0x81, 0x08,
                // Track 2: Vorbis audio at 8000 Hz.
                0xAE, 0x9C, 0xD7, 0x81, 0x02, 0x83, 0x81, 0x02, 0x86, 0x88, (byte)'A', (byte)'_', (byte)'V', (byte)'O', (byte)'R', (byte)'B', (byte)'I', (byte)'S',
                0xE1, 0x8A, 0xB5, 0x88, 0x40, 0xBF, 0x40, 0, 0, 0, 0, 0,
                0x1F, 0x43, 0xB6, 0x75, 0x9A, 0xE7, 0x81, 0x00,
                // A key SimpleBlock of track 1 holding two frames in a fixed-size lace, then two audio blocks.
                0xA3, 0x87, 0x81, 0x00, 0x00, 0x84, 0x01, 0xAA, 0xBB,
                0xA3, 0x85, 0x82, 0x00, 0x0A, 0x80, 0xCC,
                0xA3, 0x85, 0x82, 0x00, 0x14, 0x80, 0xDD,
            };
            using (var reader = new MatroskaReader())
            {
                Assert.True(reader.Init(new MemoryStream(file)));
                var video = reader.Tracks.Single(t => t.MediaContentType == MediaContentType.Video);
                var audio = reader.Tracks.Single(t => t.MediaContentType == MediaContentType.Audio);
                var sound = new List<MediaBuffer<byte>> { reader.GetNextFrame(audio) };
                var pictures = Media.ReadAll(reader, video);
                sound.AddRange(Media.ReadAll(reader, audio));
                Assert.Equal(new byte[] { 0xAA, 0xBB }, pictures.Select(f => f.Buffer.ExtractArray().Single()));
                Assert.All(pictures, f => Assert.True(f.IsKeyFrame));
                Assert.Equal(new byte[] { 0xCC, 0xDD }, sound.Select(f => f.Buffer.ExtractArray().Single()));
            }

            // Without the last audio block, the audio track's only frame is handed out with no frame after it.
            var oneSound = file.Take(99).ToArray();
            oneSound[16] -= 7;
            oneSound[79] -= 7;
            using (var reader = new MatroskaReader())
            {
                Assert.True(reader.Init(new MemoryStream(oneSound)));
                var audio = reader.Tracks.Single(t => t.MediaContentType == MediaContentType.Audio);
                Assert.Equal(new byte[] { 0xCC }, Media.ReadAll(reader, audio).Select(f => f.Buffer.ExtractArray().Single()));
            }

            // An element the map does not know (id D0, two bytes) ahead of the tracks is skipped with its payload.
            var unknown = file.Take(17).Concat(new byte[] { 0xD0, 0x82, 0x01, 0x02 }).Concat(file.Skip(17)).ToArray();
            unknown[16] += 4;
            using (var reader = new MatroskaReader())
            {
                Assert.True(reader.Init(new MemoryStream(unknown)));
                Assert.Equal(new byte[] { 0xAA, 0xBB }, Media.ReadAll(reader, reader.Tracks.Single(t => t.MediaContentType == MediaContentType.Video)).Select(f => f.Buffer.ExtractArray().Single()));
            }

            // Xiph lacing (flags 0x82) is not read: the block is refused, not handed out with its lace header.
            file[88] = 0x82;
            using (var reader = new MatroskaReader())
            {
                Assert.True(reader.Init(new MemoryStream(file)));
                Assert.Throws<NotSupportedException>(() => reader.GetNextFrame(reader.Tracks.Single(t => t.MediaContentType == MediaContentType.Video)));
            }
        }

        [Fact]
        public void MatroskaBlocksAreWrittenBackAsTheyWereRead()
        {
            byte[] Rewrite(bool keyFrame, params byte[] body)
            {
                var block = (ElementSimpleBlock)ElementIdMap.Find(ElementType.SimpleBlock).Instantiate();
                block.Populate(new EbmlReader(new BinaryReader(new MemoryStream(body))));
                block.KeyFrame = keyFrame;
                var output = new MemoryStream();
                var writer = new EbmlWriter(new BinaryWriter(output));
                block.WriteElement(writer);
                writer.Flush();
                return output.ToArray();
            }

            // A key SimpleBlock of track 1 without lacing, holding the frame AA.
            Assert.Equal(new byte[] { 0xA3, 0x85, 0x81, 0x00, 0x00, 0x80, 0xAA }, Rewrite(true, 0x85, 0x81, 0x00, 0x00, 0x80, 0xAA));
            // A key EBML lace of two equal frames, written as a non-key frame: a fixed-size lace without the key bit.
            Assert.Equal(new byte[] { 0xA3, 0x87, 0x81, 0x00, 0x00, 0x04, 0x01, 0xAA, 0xBB }, Rewrite(false, 0x88, 0x81, 0x00, 0x00, 0x86, 0x01, 0x81, 0xAA, 0xBB));
        }

        [Fact]
        public void EbmlWritesAXiphSizeOf255AsFFThen00()
        {
            var output = new MemoryStream();
            var writer = new EbmlWriter(new BinaryWriter(output));
            writer.WriteXiphInt(255);
            writer.Flush();
            Assert.Equal(new byte[] { 0xFF, 0x00 }, output.ToArray());
        }

        [Fact]
        public void AviNumbersEveryStreamSkipsPadBytesAndTimesAudioToTheTick()
        {
            var avi = File.ReadAllBytes(Media.Path("a.avi")).ToList();
            // The video stream gets a handler no codec maps, so only the audio stream (01wb) becomes a track.
            avi.RemoveRange(112, 4);
            avi.InsertRange(112, Encoding.ASCII.GetBytes("zzzz"));
            // Audio as MPEG-1 Layer III at 44.1 kHz: 1152 samples a frame, one frame a chunk.
            foreach (var (offset, value) in new[] { (4456, 1152), (4460, 44100) })
            {
                avi.RemoveRange(offset, 4);
                avi.InsertRange(offset, BitConverter.GetBytes(value));
            }
            avi[4512] = 1152 & 0xFF;
            avi[4513] = 1152 >> 8;
            // A JUNK chunk of odd size, with its pad byte, before the movi list.
            avi.InsertRange(9984, new byte[] { (byte)'J', (byte)'U', (byte)'N', (byte)'K', 1, 0, 0, 0, 0, 0 });
            avi.RemoveRange(4, 4);
            avi.InsertRange(4, BitConverter.GetBytes(14354 + 10));

            using (var reader = new AviReader2())
            {
                Assert.True(reader.Init(new MemoryStream(avi.ToArray())));
                var audio = reader.Tracks.Single();
                Assert.Equal(Codec.Mp3, audio.Codec);
                var frames = Media.ReadAll(reader, audio);
                Assert.Equal(16, frames.Count);
                Assert.All(frames, f => Assert.Equal(144, f.Buffer.Count));
                Assert.Equal(5 * 1152 / 44100.0, frames[5].StartTime.TotalSeconds, 6);
            }
        }

        [Fact]
        public void AviFieldIndexEntriesAreMadeAbsoluteByTheBaseOffset()
        {
            // A two-field standard index of 00dc, base offset 1,000,000, one entry: offset 256, size 4096, second field at 2304.
            var chunk = Encoding.ASCII.GetBytes("ix00").Concat(BitConverter.GetBytes(36)).Concat(new byte[] { 3, 0, 1, 1, 1, 0, 0, 0 })
                .Concat(Encoding.ASCII.GetBytes("00dc")).Concat(BitConverter.GetBytes(1000000L)).Concat(new byte[4])
                .Concat(new[] { 256, 4096, 2304 }.SelectMany(BitConverter.GetBytes)).ToArray();
            var reader = new BinaryReader(new MemoryStream(chunk));
            var entry = (AviFieldIndexEntry)new AviStandardIndexBase(reader, new RiffElement(reader)).IndexEntries.Single();
            Assert.Equal(1000256L, entry.DwOffset);
            Assert.Equal(1002304L, entry.DwOffsetField2);
        }

        [Fact]
        public void Mpeg2TsReadsAPesHeaderWithAnEscr()
        {
            byte[] Packet(int pid, bool start, byte[] payload)
            {
                var packet = new List<byte> { 0x47, (byte)((start ? 0x40 : 0) | pid >> 8), (byte)pid, 0x30, (byte)(183 - payload.Length), 0x00 };
                packet.AddRange(Enumerable.Repeat((byte)0xFF, 182 - payload.Length));
                packet.AddRange(payload);
                return packet.ToArray();
            }
            byte[] Adts(byte last) => new byte[] { 0xFF, 0xF1, 0x6C, 0x40, 0x01, 0x7F, 0xFC, 1, 2, 3, last };
            byte[] Pes(byte[] header, byte[] frame) => new byte[] { 0, 0, 1, 0xC0, 0, (byte)(1 + header.Length + frame.Length), 0x80 }.Concat(header).Concat(frame).ToArray();
            var pat = new byte[] { 0x00, 0x00, 0xB0, 0x0D, 0x00, 0x01, 0xC1, 0x00, 0x00, 0x00, 0x01, 0xF0, 0x00, 0x2A, 0xB1, 0x04, 0xB2 };
            // One program whose only stream is ADTS AAC on PID 0x101.
            var pmt = new byte[] { 0x00, 0x02, 0xB0, 0x12, 0x00, 0x01, 0xC1, 0x00, 0x00, 0xE1, 0x01, 0xF0, 0x00, 0x0F, 0xE1, 0x01, 0xF0, 0x00, 0, 0, 0, 0 };
            var ts = new[]
            {
                Packet(0, true, pat), Packet(0x1000, true, pmt),
                Packet(0x101, true, Pes(new byte[] { 0x80, 5, 0x21, 0x00, 0x01, 0x00, 0x01 }, Adts(1))),
                // PTS and ESCR (base and extension 0).
                Packet(0x101, true, Pes(new byte[] { 0xA0, 11, 0x21, 0x00, 0x01, 0x07, 0x09, 0xC4, 0x00, 0x04, 0x00, 0x04, 0x01 }, Adts(2))),
                Packet(0x101, true, Pes(new byte[] { 0x80, 5, 0x21, 0x00, 0x01, 0x0E, 0x11 }, Adts(3))),
            }.SelectMany(p => p).ToArray();

            using (var reader = new Mpeg2TsReader())
            {
                Assert.True(reader.Init(new MemoryStream(ts)));
                var frames = Media.ReadAll(reader, reader.Tracks.Single());
                Assert.Equal(new[] { Adts(1), Adts(2), Adts(3) }, frames.Select(f => f.Buffer.ExtractArray()));
            }
        }

        [Fact]
        public void Mpeg2TsEndsEachFrameNoEarlierThanItsStart()
        {
            using (var reader = new Mpeg2TsReader())
            {
                Assert.True(reader.Init(Media.Path("a.ts")));
                foreach (var track in reader.Tracks.ToList())
                {
                    // Each frame ends where the next starts, and the last no earlier than its start.
                    var frames = Media.ReadAll(reader, track);
                    Assert.Equal(frames.Skip(1).Select(f => f.StartTime), frames.Take(frames.Count - 1).Select(f => f.EndTime));
                    Assert.True(frames.Last().EndTime >= frames.Last().StartTime, frames.Last().StartTime + " ends at " + frames.Last().EndTime);
                }
            }
        }

        [Fact]
        public void WavRiffSizeLeavesOutItsHeaderAndAnOddChunkKeepsItsPadByte()
        {
            var output = new MemoryStream();
            var writer = new WaveWriter();
            var track = new TrackInfo(MediaContentType.Audio) { Codec = Codec.Pcm };
            ((AudioTrackDescriptor)track.Media).SampleFrequency = 8000;
            ((AudioTrackDescriptor)track.Media).Channels = 1;
            ((AudioTrackDescriptor)track.Media).BitsPerSample = 16;
            track = writer.AddTrack(track);
            Assert.True(writer.Init(output));
            writer.WriteTrack(track, new MediaBuffer<byte>(new byte[] { 1, 2, 3, 4 }));
            writer.Dispose();
            var wav = output.ToArray().ToList();
            Assert.Equal(wav.Count - 8, BitConverter.ToInt32(wav.ToArray(), 4));

            // A 3-byte chunk and its pad byte between "fmt " and "data".
            wav.InsertRange(36, new byte[] { (byte)'j', (byte)'u', (byte)'n', (byte)'k', 3, 0, 0, 0, 7, 7, 7, 0 });
            wav.RemoveRange(4, 4);
            wav.InsertRange(4, BitConverter.GetBytes(wav.Count - 4));
            using (var reader = new WaveReader())
            {
                Assert.True(reader.Init(new MemoryStream(wav.ToArray())));
                Assert.Equal(new byte[] { 1, 2, 3, 4 }, Media.ReadAll(reader, reader.Tracks.Single()).SelectMany(f => f.Buffer.ExtractArray()));
            }
        }

        [Fact]
        public void H265FrameRateIsTimeScaleOverUnitsInTick()
        {
            // The last byte of a.265's VPS (no timing info, no extension) becomes vps_timing_info_present_flag 1,
            // num_units_in_tick 1, time_scale 10 (with emulation prevention bytes), no POC flag, no HRD, no extension.
            var stream = File.ReadAllBytes(Media.Path("a.265")).ToList();
            stream.RemoveAt(26);
            stream.InsertRange(26, new byte[] { 0x0C, 0x00, 0x00, 0x03, 0x00, 0x04, 0x00, 0x00, 0x03, 0x00, 0x29, 0x40 });
            using (var reader = new H265NalReader())
            {
                Assert.True(reader.Init(new MemoryStream(stream.ToArray())));
                Assert.Equal(10, ((VideoTrackDescriptor)reader.Tracks.Single().Media).Framerate);
            }
        }

        [Fact]
        public void HlsPlaylistTakesRelativeUris()
        {
            var text = string.Join("\n", ContainerReaderTests.ParseHls("#EXTM3U\n#EXTINF:9.5,\nseg1.ts\n#EXT-X-ENDLIST\n"));
            Assert.Contains("URI: seg1.ts", text);
        }

        [Fact]
        public void HlsReadsAnIFramesOnlyPlaylistWithoutAFinalLineBreak()
        {
            var text = string.Join("\n", ContainerReaderTests.ParseHls("#EXTM3U\n#EXT-X-I-FRAMES-ONLY\n#EXTINF:9.5,\nseg1.ts\n#EXT-X-ENDLIST"));
            Assert.Contains("Tag: #EXT-X-I-FRAMES-ONLY", text);
            Assert.Contains("Tag: #EXT-X-ENDLIST", text);
        }

        [Fact]
        public void MJpegSourceReceivesEveryPart()
        {
            // 20 pictures of different sizes (16x12 up to 54x31), written in batches of 1, 2, 3, 4
            // and 10 parts, so that one read can hold several whole parts. The source records each
            // picture as it raises it: NewFrame runs on the thread pool and skips a frame while the
            // handlers of an earlier one still run.
            var parts = Enumerable.Range(0, 20).Select(i =>
            {
                var jpeg = MotionJpegTests.Jpeg(16 + 2 * i, 12 + i);
                var head = Encoding.ASCII.GetBytes("--frame\r\nContent-Type: image/jpeg\r\nContent-Length: " + jpeg.Length + "\r\n\r\n");
                return head.Concat(jpeg).Concat(new byte[] { 13, 10 }).ToArray();
            }).ToList();
            var url = "http://127.0.0.1:" + ContainerReaderTests.FreePort() + "/";
            var listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            var sizes = new List<Size>();
            var stopped = new ManualResetEventSlim();
            var server = new Thread(() =>
            {
                var response = listener.GetContext().Response;
                response.ContentType = "multipart/x-mixed-replace; boundary=frame";
                var written = 0;
                foreach (var batch in new[] { 1, 2, 3, 4, 10 })
                {
                    // Each part completes the one before it; the closing boundary completes the 20th.
                    SpinWait.SpinUntil(() => { lock (sizes) return sizes.Count >= written - 1; }, 1000);
                    var bytes = parts.Skip(written).Take(batch).SelectMany(p => p).ToArray();
                    response.OutputStream.Write(bytes, 0, bytes.Length);
                    response.OutputStream.Flush();
                    written += batch;
                }
                var end = Encoding.ASCII.GetBytes("--frame--\r\n");
                response.OutputStream.Write(end, 0, end.Length);
                response.OutputStream.Flush();
                SpinWait.SpinUntil(() => { lock (sizes) return sizes.Count >= 20; }, 1000);
                // The source reconnects once the stream ends, so the listener stops taking requests
                // first: one that reached it while closing got an empty answer, not a refusal.
                listener.Stop();
                response.Close();
                listener.Close();
            });
            server.Start();
            var source = new RecordingMJpegSource(url, sizes);
            source.Stopped += (s, e) => stopped.Set();
            source.Start();
            try
            {
                Assert.True(stopped.Wait(30000));
            }
            finally
            {
                source.Stop();
                server.Join();
            }
            Assert.Equal(Enumerable.Range(0, 20).Select(i => new Size(16 + 2 * i, 12 + i)), sizes);
        }

        private class RecordingMJpegSource : HttpMJpegSource
        {
            private readonly List<Size> sizes;

            public RecordingMJpegSource(string url, List<Size> sizes) : base(url)
            {
                this.sizes = sizes;
            }

            protected override void OnNewFrame(MJpegSourceNewFrameEventArgs e)
            {
                lock (sizes)
                    sizes.Add(e.Bitmap.Size);
                base.OnNewFrame(e);
            }
        }
    }
}
