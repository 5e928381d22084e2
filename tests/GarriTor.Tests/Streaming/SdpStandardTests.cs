using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using GarriTor.Encoder;
using GarriTor.Rtsp.Extensions;
using GarriTor.Sdp;
using Xunit;

namespace GarriTor.Tests.Streaming
{
    public class SdpStandardTests
    {
        // Baseline, level 3.0, 352x288: 9 and 6 bytes, so their base64 carries no padding.
        private static readonly byte[] Sps = { 0x67, 0x42, 0xC0, 0x1E, 0xAD, 0x02, 0xC1, 0x2C, 0x80 };
        private static readonly byte[] Pps = { 0x68, 0xCE, 0x02, 0xA1, 0x53, 0xC8 };
        // An MPEG-4 visual configuration: VOS start code with profile/level, then a VO start code.
        private static readonly byte[] Mpeg4Config = { 0x00, 0x00, 0x01, 0xB0, 0xF5, 0x00, 0x00, 0x01, 0xB5, 0x09 };

        private sealed class Encoder : AVideoEncoderBase
        {
            private readonly byte[] config;
            private readonly int offset;
            public Encoder(Codec codec, byte[] config, int offset = 0) { Codec = codec; this.config = config; this.offset = offset; }
            public override VideoEncoderConfiguration Init(VideoEncoderConfiguration configuration) => configuration;
            public override CodecOperationStatus Transform(MediaBuffer<byte> inputBuffer) => CodecOperationStatus.Success;
            public override void Dispose() { }
            public override MediaBuffer<byte> GetDecoderConfigurationInfo() => new MediaBuffer<byte>(config, offset, config.Length - offset);
        }

        private static TrackInfo DescribeAndReadBack(AVideoEncoderBase encoder)
        {
            var text = SdpMessage.Create(new[] { SDPMediaHelper.CreateFrom(encoder, 1, 96) }).ToString();
            return MediaParser.ParseMedia<TrackInfo>(SdpMessage.Create(text)).Single();
        }

        [Fact]
        public void EncoderDescriptionsReadBackWithTheirDecoderData()
        {
            var h264 = (VideoTrackDescriptor)DescribeAndReadBack(new Encoder(Codec.H264, RtpFrameTests.AnnexB(Sps, Pps))).Media;
            Assert.Equal(352, h264.Width);
            Assert.Equal(288, h264.Height);
            Assert.Equal(Convert.ToBase64String(Sps) + "," + Convert.ToBase64String(Pps), ((H264DecoderSpecificData)h264.DecoderSpecificData).ToSpsPpsSdpString());

            // RFC 3016 5.2: config is the plain hex of the whole configuration, start codes included.
            Assert.Equal("000001B0F5000001B509", SDPMediaHelper.GetVideoDecoderConfigurationString(new Encoder(Codec.Mpeg4V, Mpeg4Config)));
            var mpeg4 = DescribeAndReadBack(new Encoder(Codec.Mpeg4V, Mpeg4Config));
            Assert.Equal(Codec.Mpeg4V, mpeg4.Codec);
            var data = ((VideoTrackDescriptor)mpeg4.Media).DecoderSpecificData.ToBinaryRepresentation(DecoderSpecificDataOutputType.Storage);
            Assert.Equal(Mpeg4Config, data.ExtractArray(data.Offset, data.Count));

            // A configuration inside a larger array is searched to its own end for the profile/level.
            var shared = new byte[10].Concat(new byte[] { 0x00, 0x00, 0x01, 0xB0, 0x08, 0x00, 0x00, 0x01, 0xB5, 0x09 }).ToArray();
            Assert.Contains("profile-level-id=08;", SdpMessage.Create(new[] { SDPMediaHelper.CreateFrom(new Encoder(Codec.Mpeg4V, shared, 10), 1, 96) }).ToString());
        }

        [Fact]
        public void CallOfferOriginCarriesAnAddressOfItsType()
        {
            var origin = Regex.Match(SdpMessage.Create(true, true).ToString(), @"o=\S+ \S+ \S+ IN IP4 (\S+)\r\n");
            Assert.True(origin.Success);
            Assert.Equal(AddressFamily.InterNetwork, IPAddress.Parse(origin.Groups[1].Value).AddressFamily);
        }
    }
}
