/*
 * Decoder settings for WMA that add BlockAlignment. The encoder-based constructor copies this
 * value, and the factory fills it from the track after checking that it is positive.
 */
using GarriTor.Encoder;

namespace GarriTor.Decoder
{
    public class WmaAudioDecoderConfiguration : AudioDecoderConfiguration
    {
        public WmaAudioDecoderConfiguration() : base()
        {
        }

        public WmaAudioDecoderConfiguration(WmaAudioEncoderConfiguration encoderConfiguration) : base(encoderConfiguration)
        {
            BlockAlignment = encoderConfiguration.BlockAlignment;

        }

        public int BlockAlignment { get; set; }
    }
}
