/*
 * Holds the settings a video decoder is created with and the status it writes back from Init. A
 * configuration comes from a bare codec, from a track description or from an encoder
 * configuration. ToTrackInfo turns it back into a video track description. Every constructor
 * starts with an output queue limit of int.MaxValue and a new cancellation source.
 */
using GarriTor.Adaptive.Common;
using GarriTor.Encoder;
using System;
using System.ComponentModel;
using System.Text;
using System.Threading;

namespace GarriTor.Decoder
{
    public abstract class VideoDecoderConfiguration : PictureTransformConfiguration
    {
        public VideoDecoderConfiguration(Codec codec)
        {
            this.MaximumOutputQueueLength = int.MaxValue; //default value;
            this.OutputQueueCancellation = new CancellationTokenSource();
            this.codec = codec;
        }

        public VideoDecoderConfiguration(TrackInfo track)
        {
            this.MaximumOutputQueueLength = int.MaxValue; //default value;
            this.OutputQueueCancellation = new CancellationTokenSource();
            // Only a video track with media attached fills size, decoder data and codec; any other
            // track leaves codec at its enum default and the size unset.
            if (track.MediaContentType == MediaContentType.Video && track.Media != null)
            {
                // Media must be a VideoTrackDescriptor here: any other type makes the as cast null
                // and the next line throw NullReferenceException.
                var mediaDescriptor = track.Media as VideoTrackDescriptor;
                this.InputWidth = mediaDescriptor.Width;
                this.InputHeight = mediaDescriptor.Height;
                this.DecoderSpecificData = mediaDescriptor.DecoderSpecificData;
                codec = track.Codec;
            }
        }

        public VideoDecoderConfiguration(VideoEncoderConfiguration encoderConfiguration)
        {
            this.MaximumOutputQueueLength = int.MaxValue; //default value;
            this.OutputQueueCancellation = new CancellationTokenSource();
            this.InputWidth = encoderConfiguration.InputWidth;
            this.InputHeight = encoderConfiguration.InputHeight;
            this.DecoderSpecificData = encoderConfiguration.DecoderSpecificData;
            codec = encoderConfiguration.Codec;

        }

        /// <summary>
        /// Readonly and set only by the constructors, so a configuration never changes codec after
        /// creation.
        /// </summary>
        readonly Codec codec;

        protected internal Codec Codec
        {
            get
            {
                return this.codec;
            }
        }

        public DecoderSpecificData DecoderSpecificData { get; set; }

        public StreamSources VideoSource { get; set; }

        public Encapsulation Encapsulation { get; set; }

        [DefaultValue(int.MaxValue)]
        public int MaximumOutputQueueLength { get; set; }

        public CancellationTokenSource OutputQueueCancellation { get; set; }

        public CodecOperationStatus InitializationStatus { get; set; }

        public TrackInfo ToTrackInfo()
        {
            var ret = new ExtendedTrackInfo()
            {
                Codec = Codec
            };
            var vt = new VideoTrackDescriptor();
            ret.Media = vt;
            ret.MediaContentType = MediaContentType.Video;
            // Fixed nominal bitrate of 2^20 = 1,048,576, not derived from any setting.
            vt.Bitrate = (int)Math.Pow(2, 20);
            vt.Width = this.InputWidth;
            vt.Height = this.InputHeight;
            vt.DecoderSpecificData = this.DecoderSpecificData;
            return ret;
        }
    }
}
