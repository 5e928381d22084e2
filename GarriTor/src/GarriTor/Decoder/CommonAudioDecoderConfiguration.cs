/*
 * Generic audio settings, which the factory uses for codecs that have no dedicated type.
 */
namespace GarriTor.Decoder
{
    public class CommonAudioDecoderConfiguration : AudioDecoderConfiguration
    {
        public CommonAudioDecoderConfiguration() : base()
        {
        }
    }
}
