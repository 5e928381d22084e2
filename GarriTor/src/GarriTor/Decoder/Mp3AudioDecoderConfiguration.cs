/*
 * Decoder settings for MP3, built from the base defaults or from the common values of an MP3
 * encoder configuration.
 */
using GarriTor.Encoder;

namespace GarriTor.Decoder
{
    public class Mp3AudioDecoderConfiguration : AudioDecoderConfiguration
    {
        public Mp3AudioDecoderConfiguration() : base()
        {
        }

        public Mp3AudioDecoderConfiguration(Mp3AudioEncoderConfiguration encoderConfiguration) : base(encoderConfiguration)
        {
        }
    }
}
