/*
 * Vp9 decoder settings: a fixed codec by default, or codec, size and decoder data copied from a
 * Vp9 encoder configuration.
 */
using GarriTor.Encoder;
using System.Text;
using GarriTor.Adaptive.Common;

namespace GarriTor.Decoder
{
    public class Vp9VideoDecoderConfiguration : VpxVideoDecoderConfiguration
    {
        public Vp9VideoDecoderConfiguration()
            : base(Codec.Vp9)
        {

        }

        public Vp9VideoDecoderConfiguration(Vp9VideoEncoderConfiguration encoderConfiguration)
            : base(encoderConfiguration)
        {

        }
    }
}
