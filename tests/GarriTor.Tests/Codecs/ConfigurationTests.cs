using System;
using GarriTor.Decoder;
using GarriTor.Encoder;
using GarriTor.Helpers;
using Xunit;

namespace GarriTor.Tests.Codecs
{
    public class ConfigurationTests
    {
        // Annex B: 00 00 00 01 SPS (Main, level 3.0), 00 00 00 01 PPS.
        internal static readonly byte[] SpsPps =
        {
            0, 0, 0, 1, 0x67, 0x4D, 0x40, 0x1E, 0x9A, 0x66, 0x0A, 0x0F, 0xFF, 0x35, 0x01,
            0, 0, 0, 1, 0x68, 0xEE, 0x3C, 0x80
        };

        [Fact]
        public void EncoderConfigurationsBecomeTracksAvcRecordsAndDecoderConfigurations()
        {
            var video = (H264VideoEncoderConfiguration)EncoderConfigurationFactory.CreateVideoConfiguration(Codec.H264, 640, 480, 1000000, 30);
            Assert.Equal(H264Profile.Main, video.Profile);
            Assert.Throws<PreconditionFailedException>(() => video.ToTrackInfo());

            video.InitializationStatus = CodecOperationStatus.Success;
            video.DecoderSpecificData = new DecoderSpecificData(new OffsetBuffer<byte>(SpsPps));
            TrackInfo track = video.ToTrackInfo();
            var descriptor = track.Media.As<VideoTrackDescriptor>();
            Assert.Equal(MediaContentType.Video, track.MediaContentType);
            Assert.Equal(640, descriptor.Width);
            Assert.Equal(1000000, descriptor.Bitrate);

            var record = video.ToAvcConfigurationRecord();
            Assert.Equal(77, record.AVCProfileIndication);
            Assert.Equal(0x67, record.SequenceParameterSets[0][0]);

            VideoDecoderConfiguration decoder = DecoderConfigurationFactory.CreateVideoConfiguration(track);
            Assert.IsType<H264VideoDecoderConfiguration>(decoder);
            Assert.Equal(480, decoder.InputHeight);
            Assert.Equal(StreamSources.FILE_MP4, decoder.VideoSource);

            AudioEncoderConfiguration aac = EncoderConfigurationFactory.CreateAudioConfiguration(Codec.Aac, 48000, 2, 16, 128000);
            Assert.Equal(AacProfiles.Lc, ((AacAudioEncoderConfiguration)aac).Profile);
            aac.InitializationStatus = CodecOperationStatus.Success;
            AudioDecoderConfiguration audio = DecoderConfigurationFactory.CreateAudioConfiguration(aac.ToTrackInfo());
            Assert.IsType<AacAudioDecoderConfiguration>(audio);
            Assert.Equal(48000, audio.Samplerate);
            Assert.Equal(Encapsulation.Raw, audio.Encapsulation);
        }

        [Fact]
        public void FactoriesRefuseCodecsTheyCannotConfigure()
        {
            Assert.Throws<PreconditionFailedException>(() => EncoderConfigurationFactory.CreateVideoConfiguration(Codec.Mp3));
            Assert.Throws<PreconditionFailedException>(() => EncoderConfigurationFactory.CreateAudioConfiguration(Codec.Opus));
            var odd = new TrackInfo(MediaContentType.Video) { Codec = Codec.H264 };
            odd.Media.As<VideoTrackDescriptor>().Width = 641;
            odd.Media.As<VideoTrackDescriptor>().Height = 480;
            Assert.Throws<PreconditionFailedException>(() => DecoderConfigurationFactory.CreateVideoConfiguration(odd));
        }
    }
}
