using System;
using System.Linq;
using GarriTor.Encoder;
using GarriTor.Rtsp.Extensions;
using GarriTor.Sdp;
using Xunit;

namespace GarriTor.Tests.Streaming
{
    public class MediaDescriptionTests
    {
        // Baseline, level 3.0, 320x240.
        private static readonly byte[] Sps = { 0x67, 0x42, 0xC0, 0x1E, 0xDA, 0x05, 0x07, 0xE4 };
        private static readonly byte[] Pps = { 0x68, 0xCE, 0x32, 0xC8 };

        // An H.264 encoder as a caller hands it in, after it has produced its parameter sets.
        private sealed class H264Encoder : AVideoEncoderBase
        {
            public H264Encoder() { Codec = Codec.H264; }
            public override VideoEncoderConfiguration Init(VideoEncoderConfiguration configuration) => configuration;
            public override CodecOperationStatus Transform(MediaBuffer<byte> inputBuffer) => CodecOperationStatus.Success;
            public override void Dispose() { }
            public override MediaBuffer<byte> GetDecoderConfigurationInfo() => new MediaBuffer<byte>(RtpFrameTests.AnnexB(Sps, Pps));
        }

        [Fact]
        public void DescribesAnEncoderAndReadsTheDescriptionBackIntoTrackInfo()
        {
            var media = SDPMediaHelper.CreateFrom(new H264Encoder(), 1, 96);

            var text = SdpMessage.Create(new[] { media }).ToString();
            Assert.Contains("a=rtpmap:96 H264/90000\r\n", text);
            Assert.Contains("sprop-parameter-sets=" + Convert.ToBase64String(Sps) + "," + Convert.ToBase64String(Pps), text);
            Assert.Contains("a=control:trackID=1\r\n", text);

            var track = MediaParser.ParseMedia<TrackInfo>(SdpMessage.Create(text)).Single();
            Assert.Equal(Codec.H264, track.Codec);
            var video = (VideoTrackDescriptor)track.Media;
            Assert.Equal(320, video.Width);
            Assert.Equal(240, video.Height);
            Assert.Equal(Convert.ToBase64String(Sps) + "," + Convert.ToBase64String(Pps), ((H264DecoderSpecificData)video.DecoderSpecificData).ToSpsPpsSdpString());
        }

        // RFC 4733: a telephone-event format beside the voice codec does not take over the track's payload type.
        [Fact]
        public void AnRtspAudioTrackKeepsThePayloadTypeOfItsCodec()
        {
            var sdp = SdpMessage.Create("v=0\r\no=- 1 1 IN IP4 127.0.0.1\r\ns=Door\r\nt=0 0\r\n" +
                                        "m=audio 0 RTP/AVP 0 101\r\na=rtpmap:101 telephone-event/8000\r\n");
            var track = new GarriTor.Rtsp.RtspTrackInfo { MediaAttribute = sdp.FindMedia("audio") };

            MediaParser.ParseMedia(track);

            Assert.Equal(Codec.G711U, track.Codec);
            Assert.Equal(0, track.PayloadType);
        }
    }
}
