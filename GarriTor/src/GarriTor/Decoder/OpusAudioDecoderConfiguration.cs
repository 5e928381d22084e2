/*
 * Decoder settings for Opus, built from the base defaults or from the common values of an Opus
 * encoder configuration.
 */
using GarriTor.Encoder;

namespace GarriTor.Decoder
{
    public class OpusAudioDecoderConfiguration : AudioDecoderConfiguration
    {
        public OpusAudioDecoderConfiguration()
        {
        }

        public OpusAudioDecoderConfiguration(OpusAudioEncoderConfiguration encoderConfiguration) : base(encoderConfiguration)
        {
        }
    }
}
