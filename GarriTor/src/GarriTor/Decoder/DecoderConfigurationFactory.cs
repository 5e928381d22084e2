/*
 * Builds a decoder configuration from a track's descriptor. Each method checks the track, picks a
 * configuration type from the codec, and then copies the descriptor's frame size or audio format,
 * plus its codec data, into that object. The video path rejects codecs outside a fixed list and
 * odd frame sizes. The audio path requires 16-bit samples with nonzero channels and sample
 * frequency, and it falls back to a generic configuration for codecs it does not list.
 */
using System;
using GarriTor.Helpers;
using GarriTor.Decoder;

namespace GarriTor.Decoder
{
    /// <summary>Creates a decoder configuration for a specific track
    /// </summary>
    public static class DecoderConfigurationFactory
    {
        /// <summary>Creates a video decoder configuration for the specified track.
        /// </summary>
        public static VideoDecoderConfiguration CreateVideoConfiguration(TrackInfo track)
        {
            // The checks for a null track and null Media come before any member of either is read.
            Precondition.Evaluate<ArgumentNullException>(track != null);
            Precondition.Evaluate<ArgumentNullException>(track.Media != null);

            // This descriptor supplies the width, height and codec data that are copied onto the
            // configuration after the switch.
            VideoTrackDescriptor videoTrackDescriptor = track.Media as VideoTrackDescriptor;
            // Only these eleven codecs have a case below. The list and the switch must be changed
            // together, because a listed codec without a case reaches the NotSupportedException
            // default.
            Precondition.Evaluate(track.Codec.IsOneOf(Codec.Av1, Codec.H265, Codec.H264, Codec.H263, Codec.Vc1, Codec.Mpeg4V, Codec.Vp8, Codec.Vp9, Codec.Rgb16, Codec.Rgb24, Codec.Rgb32), $"Codec {track.Codec} is not supported by the codec factory at this time");

            // Both dimensions must be even, so 1920x1080 passes, while 1921x1080 or 640x481 fails.
            Precondition.Evaluate(videoTrackDescriptor.Width % 2 == 0 && videoTrackDescriptor.Height % 2 == 0, "Video surfaces can only be configured with even widths and heights.");

            // The content type is tested only after the codec and size checks have passed.
            if (track.MediaContentType != MediaContentType.Video)
            {
                throw new InvalidOperationException("Non video track passed in for configuration.");
            }

            VideoDecoderConfiguration configuration = null;

            // Each case only chooses the concrete type; the fields shared by all cases are filled
            // after the switch.
            switch (track.Codec)
            {
                case Codec.Av1:
                    {
                        configuration = new AV1VideoDecoderConfiguration();
                        break;
                    }
                case Codec.H265:
                    {
                        configuration = new H265VideoDecoderConfiguration();
                        break;
                    }
                case Codec.H264:
                    {
                        configuration = new H264VideoDecoderConfiguration();
                        break;
                    }
                case Codec.Vc1:
                    {
                        configuration = new Vc1VideoDecoderConfiguration();
                        break;
                    }
                case Codec.Mpeg4V:
                    {
                        configuration = new Mpeg42VideoDecoderConfiguration();
                        break;
                    }
                case Codec.H263:
                    {
                        configuration = new H263VideoDecoderConfiguration();
                        break;
                    }
                case Codec.Vp8:
                    {
                        configuration = new Vp8VideoDecoderConfiguration();
                        break;
                    }
                case Codec.Vp9:
                    {
                        configuration = new Vp9VideoDecoderConfiguration();
                        break;
                    }
                // The three raw RGB formats share one configuration type and pass it the format
                // through the constructor.
                case Codec.Rgb16:
                    {
                        configuration = new ChannelVideoDecoderConfiguration(Codec.Rgb16);
                        break;
                    }
                case Codec.Rgb24:
                    {
                        configuration = new ChannelVideoDecoderConfiguration(Codec.Rgb24);
                        break;
                    }
                case Codec.Rgb32:
                    {
                        configuration = new ChannelVideoDecoderConfiguration(Codec.Rgb32);
                        break;
                    }
                // This is reached only by a codec that is in the list above but has no case here.
                default:
                    throw new NotSupportedException($"Unknown or not supported pixel format/codec '{track.Codec}'.");
            }

            // The input size and codec data come from the descriptor, and VideoSource is set to
            // FILE_MP4 for every codec.
            configuration.InputWidth = videoTrackDescriptor.Width;
            configuration.InputHeight = videoTrackDescriptor.Height;
            configuration.DecoderSpecificData = videoTrackDescriptor.DecoderSpecificData;
            configuration.VideoSource = StreamSources.FILE_MP4;

            return configuration;
        }

        /// <summary>Creates an audio decoder configuration for the specified track.
        /// </summary>
        public static AudioDecoderConfiguration CreateAudioConfiguration(TrackInfo track)
        {
            // As on the video path, the null checks on track and Media come first.
            Precondition.Evaluate<ArgumentNullException>(track != null);
            Precondition.Evaluate<ArgumentNullException>(track.Media != null);

            AudioTrackDescriptor actualTrack = track.Media as AudioTrackDescriptor;

            // Any bit depth other than 16 is rejected, as is a channel count or sample frequency
            // of 0, so the values copied at the end meet these limits.
            Precondition.Evaluate(actualTrack.BitsPerSample == 16, $"Currently only 16 bit audio is supported.");
            Precondition.Evaluate(actualTrack.Channels != 0);
            Precondition.Evaluate(actualTrack.SampleFrequency != 0);

            // The content type is tested only after the format checks have passed.
            if (track.MediaContentType != MediaContentType.Audio)
            {
                throw new InvalidOperationException("Non audio track passed to audio decoder configuration.");
            }

            AudioDecoderConfiguration configuration = null;

            // Unlike the video path, an unlisted codec does not throw here; it gets a
            // CommonAudioDecoderConfiguration.
            switch (track.Codec)
            {
                case Codec.Aac:
                    {
                        configuration = new AacAudioDecoderConfiguration();
                        break;
                    }
                case Codec.Ac3:
                    {
                        configuration = new Ac3AudioDecoderConfiguration();
                        break;
                    }
                // Wma and WmaPro share one configuration type. Both need a positive BlockAlignment
                // from the track, which is the only codec-specific field copied.
                case Codec.Wma:
                    {
                        configuration = new WmaAudioDecoderConfiguration();
                        Precondition.Evaluate(actualTrack.BlockAlignment > 0, $"Audio track of type Wma has invalid BlockAlignment property.");
                        (configuration as WmaAudioDecoderConfiguration).BlockAlignment = actualTrack.BlockAlignment;
                        break;
                    }
                case Codec.WmaPro:
                    {
                        configuration = new WmaAudioDecoderConfiguration();
                        Precondition.Evaluate(actualTrack.BlockAlignment > 0, $"Audio track of type Wma has invalid BlockAlignment property.");
                        (configuration as WmaAudioDecoderConfiguration).BlockAlignment = actualTrack.BlockAlignment;
                        break;
                    }
                case Codec.Opus:
                    {
                        configuration = new OpusAudioDecoderConfiguration();

                        break;
                    }
                case Codec.Dts:
                    {
                        configuration = new DtsAudioDecoderConfiguration();

                        break;
                    }
                case Codec.Mp3:
                    {
                        configuration = new Mp3AudioDecoderConfiguration();
                        break;
                    }
                default:
                    configuration = new CommonAudioDecoderConfiguration();
                    break;
            }


            // Every value set in the base constructor is overwritten here from the track, so the
            // 44100 Hz mono defaults never survive. Encapsulation becomes Raw for every codec.
            configuration.Bitrate = actualTrack.Bitrate;
            configuration.BitsPerSample = actualTrack.BitsPerSample;
            configuration.Channels = actualTrack.Channels;
            configuration.Samplerate = actualTrack.SampleFrequency;

            configuration.DecoderSpecificData = actualTrack.DecoderSpecificData;
            configuration.Encapsulation = Encapsulation.Raw;

            return configuration;
        }
    }
}
