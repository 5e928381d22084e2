using System;
using System.IO;
using System.Linq;
using GarriTor.Decoder;
using GarriTor.Encoder;
using GarriTor.Helpers;
using Xunit;

namespace GarriTor.Tests.Codecs
{
    public class BitstreamTests
    {
        // HEVC Main, 320x240: VPS, SPS and PPS as an SDP fmtp line gives them (base64 NAL units).
        internal const string Vps = "QAEMAf//AWAAAAMAkAAAAwAAAwA88CQ=";
        internal const string Sps = "QgEBAWAAAAMAkAAAAwAAAwA8oAoIDxZfqTCC";
        internal const string Pps = "RAHBcrRiQA==";

        [Fact]
        public void Av1RecordAndBitStreamRoundTrip()
        {
            AV1DecoderConfigurationRecord av1 = AV1DecoderConfigurationRecord.Create(new byte[] { 0x81, 0x08, 0x0C, 0x00, 0x0A });
            Assert.True(av1.Marker);
            Assert.Equal(1u, av1.Version);
            Assert.Equal(8u, av1.SeqLevelIdx0);
            Assert.True(av1.ChromaSubsamplingX && av1.ChromaSubsamplingY);
            Assert.Equal(new byte[] { 0x0A }, av1.ConfigObUs.ExtractArray());

            var stream = new MemoryStream();
            var writer = new BitStreamWriter(stream);
            writer.WriteByte(5, 3);
            writer.WriteInt(1000, 11);
            writer.WriteLong(0x123456789, 36);
            writer.WriteShort(-1, 14);
            stream.Position = 0;
            var reader = new BitStreamReader(stream);
            Assert.Equal(5, reader.NextBits(3));
            Assert.Equal(1000, reader.NextBits(11));
            Assert.Equal(0x123456789, reader.NextBits(36));
            Assert.Equal(0x3FFF, reader.NextBits(14));
            Assert.Throws<PreconditionFailedException>(() => writer.WriteInt(1, 33));
        }

        [Fact]
        public void AacAccessUnitsCarryFramesAndExpandBack()
        {
            var tool = new AacAccessUnitTool();
            byte[] frame = Enumerable.Range(1, 100).Select(i => (byte)i).ToArray();
            MediaBuffer<byte> au = tool.CreateAu(new MediaBuffer<byte>(new OffsetBuffer<byte>(frame), TimeSpan.Zero, TimeSpan.FromMilliseconds(21)));
            Assert.Equal(1, tool.GetNumberOfFramesInAu(au.Buffer));
            Assert.Equal(new byte[] { 0, 16, 100 >> 5, (100 & 31) << 3 }, au.Buffer.ExtractArray().Take(4));

            var frames = tool.ExpandAu(au, 1024);
            Assert.Single(frames);
            Assert.Equal(frame, frames[0].Buffer.ExtractArray());
            Assert.Equal(1024 / 44100.0, frames[0].Duration.TotalSeconds, 4);

            tool.NetworkConfiguration.ReferenceClock = 44100;
            tool.NetworkConfiguration.Payloadtype = 97;
            Rtp.RtpFrame rtp = tool.CreateAuRtpFrame(new MediaBuffer<byte>(new OffsetBuffer<byte>(frame), TimeSpan.FromSeconds(0.5), TimeSpan.FromSeconds(0.6)));
            Assert.Equal(1, rtp.PacketCount);
            Assert.True(rtp.HasMarker);
            Assert.Equal(22050, rtp.Timestamp);
            Assert.Equal(1u, tool.NetworkConfiguration.SequenceNumber);
        }
    }
}
