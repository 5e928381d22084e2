using GarriTor.Encoder;

namespace GarriTor
{
    public partial class TrackInfo
    {
        /// <summary>
        /// Chains to the Video constructor first, so Media is already a VideoTrackDescriptor when
        /// the encoder settings are copied in.
        /// </summary>
        public TrackInfo(VideoEncoderConfiguration videoEncoderConfig) : this(MediaContentType.Video)
        {
            Codec = videoEncoderConfig.Codec;
            // Width and Height come from the encoder input size, not a resized output size.
            var vd = Media.As<VideoTrackDescriptor>();
            vd.Bitrate = videoEncoderConfig.Bitrate;
            vd.Width = videoEncoderConfig.InputWidth;
            vd.Height = videoEncoderConfig.InputHeight;
            vd.Framerate = videoEncoderConfig.InputFramerate;
            vd.DecoderSpecificData = videoEncoderConfig.DecoderSpecificData;
        }

        /// <summary>
        /// Chains to the Audio constructor first, so Media is already an AudioTrackDescriptor
        /// before the cast.
        /// </summary>
        public TrackInfo(AudioEncoderConfiguration audioEncoderConfig) : this(MediaContentType.Audio)
        {
            Codec = audioEncoderConfig.Codec;
            var ad = Media.As<AudioTrackDescriptor>();
            ad.Bitrate = audioEncoderConfig.Bitrate;
            ad.BitsPerSample = audioEncoderConfig.BitsPerSample;
            ad.Channels = audioEncoderConfig.Channels;
            ad.DecoderSpecificData = audioEncoderConfig.DecoderSpecificData;
            // The encoder Samplerate is stored in the base SampleFrequency property.
            ad.SampleFrequency = audioEncoderConfig.Samplerate;
        }
    }
}
