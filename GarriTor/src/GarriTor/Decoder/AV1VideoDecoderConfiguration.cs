/*
 * Decoder configuration fixed to Codec.Av1, adding no settings to the shared base.
 */
using GarriTor.Encoder;
using System.Text;

namespace GarriTor.Decoder
{
    public class AV1VideoDecoderConfiguration : VideoDecoderConfiguration
    {
        public AV1VideoDecoderConfiguration()
            : base(Codec.Av1)
        {

        }

    }
}
