using System;
using System.Drawing;
using System.IO;
using System.Linq;
using GarriTor.Decoder;
using GarriTor.Devices;
using GarriTor.Encoder;
using GarriTor.Helpers;
using Xunit;

namespace GarriTor.Tests.Codecs
{
    public class CodecStandardTests
    {
        [Fact]
        public void Av1RecordMayHoldNoConfigObus()
        {
            AV1DecoderConfigurationRecord av1 = AV1DecoderConfigurationRecord.Create(new byte[] { 0x81, 0x08, 0x0C, 0x00 });
            Assert.Equal(8u, av1.SeqLevelIdx0);
            Assert.Equal(0, av1.ConfigObUs.Count);
        }

        [Fact]
        public void H265SizeIsCroppedByTheConformanceWindow()
        {
            // The test SPS recoded as 1920x1088 4:2:0 with conf_win_bottom_offset 4 (8 luma rows).
            const string sps = "QgEBAWAAAAMAkAAAAwAAAwA8oAPAgBEHy5fqTCCA";
            H265Metrics metrics = new H265ParameterSet(BitstreamTests.Vps, sps, BitstreamTests.Pps).GetMetrics();
            Assert.Equal(1920, metrics.PixelWidth);
            Assert.Equal(1080, metrics.PixelHeight);

            byte[] rbsp = { 1, 2, 0, 0, 3, 1, 7, 8 };
            Assert.Equal(new byte[] { 1, 2, 0, 0, 1, 7, 8 }, H265ParameterSet.NalToRbsp(new OffsetBuffer<byte>(rbsp), false).ExtractArray());
        }

        [Fact]
        public void AvcRecordKeepsEveryParameterSet()
        {
            byte[] avcC = { 1, 0x4D, 0x40, 0x1E, 0xFF, 0xE2, 0, 2, 0x67, 0x0A, 0, 2, 0x67, 0x0B, 2, 0, 2, 0x68, 0xAA, 0, 2, 0x68, 0xBB };
            Assert.Equal(new byte[] { 0, 0, 1, 0x67, 0x0A, 0, 0, 1, 0x67, 0x0B, 0, 0, 1, 0x68, 0xAA, 0, 0, 1, 0x68, 0xBB },
                         new H264AccessUnitTool(avcC).ExtractParameterSet(avcC, 0, avcC.Length).Buffer.ExtractArray());
            var inner = new OffsetBuffer<byte>(new byte[2].Concat(avcC).Concat(new byte[3]).ToArray(), 2, avcC.Length);
            Assert.Equal(avcC, new H264DecoderSpecificData(inner, H264DecoderSpecificDataInputType.FromAvcConfigurationRecord).ToBinaryRepresentation(DecoderSpecificDataOutputType.Storage).ExtractArray());
        }

        [Fact]
        public void AacLowBitrateHeadersFollowTheConfiguredLengths()
        {
            // RFC 3640 AAC-lbr: 6-bit size and 2-bit index, one byte per AU header.
            var tool = new AacAccessUnitTool(6, 2, 2) { DontRetain = false, MaxPacketSize = 50 };
            byte[] first = Enumerable.Repeat((byte)1, 60).ToArray(), second = Enumerable.Repeat((byte)2, 30).ToArray();
            Assert.Null(tool.CreateAu(new MediaBuffer<byte>(first, TimeSpan.Zero, TimeSpan.FromMilliseconds(21))));
            MediaBuffer<byte> packet = tool.CreateAu(new MediaBuffer<byte>(second, TimeSpan.FromMilliseconds(21), TimeSpan.FromMilliseconds(42)));
            Assert.Equal(new byte[] { 0, 8, 60 << 2 }.Concat(first), packet.Buffer.ExtractArray());
            Assert.Equal(first, tool.ExpandAu(packet, 1024).Single().Buffer.ExtractArray());
        }

        [Fact]
        public void BitWriterTakesOnlyTheLowBitsOfAValue()
        {
            var stream = new MemoryStream();
            var writer = new BitStreamWriter(stream);
            writer.WriteByte(0, 1);
            writer.WriteByte(0xFF, 3);
            writer.WriteByte(0xF0, 4);
            Assert.Equal(new byte[] { 0x70 }, stream.ToArray());
        }

        [Fact]
        public void WmaProAndWidebandSpeexAreCatalogued()
        {
            AudioEncoderConfiguration wmaPro = EncoderConfigurationFactory.CreateAudioConfiguration(Codec.WmaPro);
            wmaPro.InitializationStatus = CodecOperationStatus.Success;
            Assert.Equal(Codec.WmaPro, wmaPro.ToTrackInfo().Codec);

            Assert.True(Codec.SpeexWb.IsSpeechCodec());
            Assert.Equal(new[] { 16000 }, ((SpeechCodecCapability)CodecHelper.Find(Codec.SpeexWb)).SampleFrequencies);
        }

        [Fact]
        public void CameraIsLostOnlyOnceStopped()
        {
            using (var camera = new CamCapture())
            {
                camera.SelectMetrics(new CamMetrics { ID = 1, Width = 8, Height = 4, BitCount = 24, Fps = 25 });
                Assert.False(camera.IsDeviceLost);
                camera.Stop();
                Assert.True(camera.IsDeviceLost);
            }
        }

        [Fact]
        public void Rgb24RowsKeepTheirPlaceAtAnyWidth()
        {
            // 5x2, second row red (B, G, R in memory): bitmap rows are padded to 16 bytes.
            byte[] pixels = new byte[5 * 2 * 3];
            for (int x = 0; x < 5; x++)
                pixels[15 + x * 3 + 2] = 255;
            using (Bitmap bitmap = Tools.Visuals.ByteArrayToBitmap_RGB24(5, 2, pixels))
                Assert.Equal(Color.FromArgb(255, 0, 0), bitmap.GetPixel(4, 1));
            using (Bitmap bitmap = Tools.Visuals.ByteArrayToBitmap_RGB24(5, 2, new MediaBuffer<byte>(pixels)))
                Assert.Equal(Color.FromArgb(255, 0, 0), bitmap.GetPixel(4, 1));
            Assert.Equal(pixels, Tools.Visuals.Array24Rotate(5, 2, pixels, RotateFlipType.RotateNoneFlipNone));
        }
    }
}
