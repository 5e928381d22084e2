/*
 * Decoder settings for AC-3, which add nothing beyond the base defaults.
 */
namespace GarriTor.Decoder
{
    public class Ac3AudioDecoderConfiguration : AudioDecoderConfiguration
    {
        public Ac3AudioDecoderConfiguration()
        {
        }
    }
}
