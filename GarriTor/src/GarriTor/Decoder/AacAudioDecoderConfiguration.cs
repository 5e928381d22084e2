/*
 * Decoder settings for AAC. They take either the base defaults or the common values copied from an
 * AAC encoder configuration, and each constructor attaches a new AacTools instance.
 */
using GarriTor.Encoder;

namespace GarriTor.Decoder
{
    public class AacAudioDecoderConfiguration : AudioDecoderConfiguration
    {
        public AacAudioDecoderConfiguration() : base()
        {
            Tools = new AacTools();
        }

        public AacAudioDecoderConfiguration(AacAudioEncoderConfiguration encoderConfiguration) : base(encoderConfiguration)
        {
            Tools = new AacTools();
        }

        public AacTools Tools { get; set; }
    }
}
