/*
 * Decoder settings for Vorbis. The parameterless constructor keeps the base defaults, while the
 * other copies common values from a Vorbis encoder configuration.
 */
using GarriTor.Encoder;

namespace GarriTor.Decoder
{
    public class VorbisAudioDecoderConfiguration : AudioDecoderConfiguration
    {
        public VorbisAudioDecoderConfiguration()
        {
        }
        public VorbisAudioDecoderConfiguration(VorbisAudioEncoderConfiguration encoderConfiguration) : base(encoderConfiguration)
        { //copied common values
        }
    }
}
