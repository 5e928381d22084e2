/*
 * Builds encoder configuration objects for a requested codec, for both video and audio. The
 * single-argument creators map each supported codec to its configuration class. The other
 * overloads call them and then copy size, bitrate, frame or sample parameters from plain
 * arguments, a capture device format or a TrackInfo descriptor. A codec that no switch lists
 * reaches a failing Precondition check.
 */
using GarriTor.Adaptive.Common;
using GarriTor.Devices;
using GarriTor.Helpers;
using System.ServiceModel;

namespace GarriTor.Encoder
{
    public static class EncoderConfigurationFactory 
    {
        public static VideoEncoderConfiguration CreateVideoConfiguration(Codec codec)
        {
            // Each listed codec gets its own configuration class; any other codec falls to the
            // default branch.
            switch(codec)
            {
                case Codec.H263:
                    return new H263VideoEncoderConfiguration();
                case Codec.Mpeg4V:
                    return new Mpeg42VideoEncoderConfiguration();
                case Codec.H264:
                    return new H264VideoEncoderConfiguration();
                case Codec.H265:
                    return new H265VideoEncoderConfiguration();
                case Codec.Vp8:
                    return new Vp8VideoEncoderConfiguration();
                case Codec.Vp9:
                    return new Vp9VideoEncoderConfiguration();
                case Codec.Vc1:
                    return new Vc1VideoEncoderConfiguration();

                default:
                    Precondition.Evaluate(false, "Unknown codec to create configuration");
                    return null;
            }
        }

        public static VideoEncoderConfiguration CreateVideoConfiguration(Codec codec, int width,
            int height, int bitrate, int iFrameFrequency)
        {
            // Starts from the codec's default configuration and overwrites only these four values;
            // all other settings keep their class defaults.
            var configuration = CreateVideoConfiguration(codec);
            configuration.InputWidth = width;
            configuration.InputHeight = height;
            configuration.Bitrate = bitrate;
            configuration.IFrameFrequency = iFrameFrequency;

            return configuration;
        }

        public static VideoEncoderConfiguration CreateVideoConfiguration(TrackInfo trackInfo)
        {
            var track = trackInfo.Media.As<VideoTrackDescriptor>();
            // The precondition rejects a TrackInfo whose media yields no video descriptor before
            // any of its fields are read.
            Precondition.Evaluate(track != null, "Track descriptor is missing");

            // The frame rate, truncated to int, is passed as the I-frame frequency; a rate of
            // 29.97 becomes 29.
            return CreateVideoConfiguration(trackInfo.Codec, track.Width, track.Height, track.Bitrate,
                                            (int)track.Framerate);
        }

        public static VideoEncoderConfiguration CreateVideoConfiguration(Codec codec,
                                                                         VideoCaptureDeviceFormat metrics,
                                                                         int bitrate = 128000)
        {
            // Bitrate defaults to 128000 when the caller omits it.
            var configuration = CreateVideoConfiguration(codec);
            configuration.InputWidth = metrics.Width;
            configuration.InputHeight = metrics.Height;
            configuration.Bitrate = bitrate;
            // The I-frame frequency gets the truncated frame rate, while InputFramerate keeps the
            // untruncated value from the device format.
            configuration.IFrameFrequency = (int)metrics.Framerate;
            configuration.InputFramerate = metrics.Framerate;

            return configuration;
        }

        public static AudioEncoderConfiguration CreateAudioConfiguration(Codec codec)
        {
            AudioEncoderConfiguration configuration = null;
            switch(codec)
            {
                case Codec.Aac:
                    configuration = new AacAudioEncoderConfiguration();
                    break;
                case Codec.Wma:
                    configuration = new WmaAudioEncoderConfiguration();
                    break;
                // WmaPro gets the same class as Wma, with its Codec set to WmaPro.
                case Codec.WmaPro:
                    configuration = new WmaAudioEncoderConfiguration { Codec = Codec.WmaPro };
                    break;
                case Codec.Mp3:
                    configuration = new Mp3AudioEncoderConfiguration();
                    break;
                case Codec.Vorbis:
                    configuration = new VorbisAudioEncoderConfiguration();
                    break;
                default:
                    Precondition.Evaluate(false, "Unknown codec to create configuration");
                    break;
            }

            return configuration;
        }

        /// <summary>
        /// Overwrites the constructor defaults of 16 bits, one channel and a sample rate of 0 with
        /// the given values; codec-specific settings stay as their classes set them.
        /// </summary>
        public static AudioEncoderConfiguration CreateAudioConfiguration(Codec codec, int sampleFrequency,
            int channels, int bitsPerSample, int bitrate)
        {
            var configuration = CreateAudioConfiguration(codec);
            configuration.Samplerate = sampleFrequency;
            configuration.Channels = channels;
            configuration.BitsPerSample = bitsPerSample;
            configuration.Bitrate = bitrate;

            return configuration;
        }

        public static AudioEncoderConfiguration CreateAudioConfiguration(TrackInfo trackInfo)
        {
            // The descriptor's SampleFrequency becomes the configuration's Samplerate; a missing
            // audio descriptor is rejected first.
            var track = trackInfo.Media.As<AudioTrackDescriptor>();
            Precondition.Evaluate(track != null, "Track descriptor is missing");

            return CreateAudioConfiguration(trackInfo.Codec, track.SampleFrequency, track.Channels,
                                            track.BitsPerSample, track.Bitrate);
        }
    }
}
