/*
 * Decoder settings for DTS, which add nothing beyond the base defaults.
 */
namespace GarriTor.Decoder
{
    public class DtsAudioDecoderConfiguration : AudioDecoderConfiguration
    {
        public DtsAudioDecoderConfiguration()
        {
        }
    }
}
