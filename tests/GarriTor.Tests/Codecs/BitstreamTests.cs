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
        public void H265ParameterSetsGiveThePictureSizeAndAConfigurationRecord()
        {
            H265Metrics metrics = new H265ParameterSet(Vps, Sps, Pps).GetMetrics();
            Assert.Equal(320, metrics.PixelWidth);
            Assert.Equal(240, metrics.PixelHeight);
            Assert.Equal(new[] { HevcNalType.VpsNut, HevcNalType.SpsNut, HevcNalType.PpsNut }, metrics.Nals.Select(n => n.NalType).ToArray());

            var record = HevcDecoderConfigurationRecord.CreateFromParameterSet(metrics.Nals);
            Assert.Equal(1, record.GeneralProfileIdc);
            Assert.Equal(60, record.GeneralLevelIdc);
            var stored = new MemoryStream();
            record.WriteTo(stored);
            Assert.Equal(record.ContentSize, stored.Length);
            var parsed = HevcDecoderConfigurationRecord.Create(stored.ToArray());
            Assert.Equal(3, parsed.NalGroups.Count);
            Assert.Equal(Convert.FromBase64String(Sps), parsed.NalGroups[1].Nals[0].Payload.Buffer.ExtractArray());

            // The Annex B form splits back into the same units, which parse to the same size.
            OffsetBuffer<byte> annexB = parsed.ToSpsPpsVpsOffsetBuffer();
            Assert.Equal(320, new H265ParameterSet(annexB).GetMetrics().PixelWidth);
        }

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

            var full = new MemoryStream();
            new BitStreamWriter(full).WriteLong(0x0123456789ABCDEF, 64);
            Assert.Equal(new byte[] { 0x01, 0x23, 0x45, 0x67, 0x89, 0xAB, 0xCD, 0xEF }, full.ToArray());
        }

        [Fact]
        public void AccessUnitToolsExpandLengthPrefixedUnits()
        {
            byte[] sps = { 0x67, 0x4D, 0x40, 0x1E }, pps = { 0x68, 0xEE, 0x3C, 0x80 };
            byte[] avcC = new byte[] { 1, 0x4D, 0x40, 0x1E, 0xFF, 0xE1, 0, 4 }.Concat(sps).Concat(new byte[] { 1, 0, 4 }).Concat(pps).ToArray();
            var h264 = new H264AccessUnitTool(avcC);
            Assert.Equal(3, h264.LengthSizeMinusOne);
            Assert.Equal(new byte[] { 0, 0, 1, 0x67, 0x4D, 0x40, 0x1E, 0, 0, 1, 0x68, 0xEE, 0x3C, 0x80 },
                         h264.ExtractParameterSet(avcC, 0, avcC.Length).Buffer.ExtractArray());

            byte[] sample = { 0, 0, 0, 2, 0x65, 0x88, 0, 0, 0, 3, 0x41, 0x9A, 0x02 };
            var input = new MediaBuffer<byte>(new OffsetBuffer<byte>(sample), TimeSpan.FromSeconds(1), TimeSpan.FromSeconds(2)) { IsKeyFrame = true };
            MediaBuffer<byte> expanded = h264.ExpandStorageAccessUnit(input);
            Assert.Equal(new byte[] { 0, 0, 1, 0x65, 0x88, 0, 0, 1, 0x41, 0x9A, 0x02 }, expanded.Buffer.ExtractArray());
            Assert.True(expanded.IsKeyFrame);
            Assert.Equal(TimeSpan.FromSeconds(1), expanded.StartTime);
            // A frame with a damaged length field is no avcC record: the length size stays.
            var damaged = new MediaBuffer<byte>(new byte[] { 0, 0, 0x10, 0, 0x65, 0x88 });
            Assert.Same(damaged, h264.ExpandStorageAccessUnit(damaged));
            Assert.Equal(3, h264.LengthSizeMinusOne);

            var offsets = new H265AccessUnitTool(null).GetNalOffsets(new OffsetBuffer<byte>(sample));
            Assert.Equal(new[] { 4L, 10L }, offsets.Select(o => o.Offset));
            Assert.Equal(new[] { 2, 3 }, offsets.Select(o => o.Count));
        }

        [Fact]
        public void AacAccessUnitsCarryFramesAndExpandBack()
        {
            var tool = new AacAccessUnitTool();
            byte[] frame = Enumerable.Range(1, 100).Select(i => (byte)i).ToArray();
            MediaBuffer<byte> au = tool.CreateAu(new MediaBuffer<byte>(new OffsetBuffer<byte>(frame), TimeSpan.Zero, TimeSpan.FromMilliseconds(21)));
            Assert.Equal(1, tool.GetNumberOfFramesInAu(au.Buffer));
            Assert.Equal(new byte[] { 0, 16, 100 >> 5, (100 & 31) << 3 }, au.Buffer.ExtractArray().Take(4));
            // A frame inside a larger (pooled) array gives the same packet.
            byte[] pooled = new byte[3].Concat(frame).Concat(new byte[20]).ToArray();
            Assert.Equal(au.Buffer.ExtractArray(), tool.CreateAu(new MediaBuffer<byte>(pooled, 3, frame.Length)).Buffer.ExtractArray());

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
