/*
 * Vp8 decoder settings: a fixed codec by default, or codec, size and decoder data copied from a
 * Vp8 encoder configuration.
 */
using GarriTor.Encoder;
using System.Text;
using GarriTor.Adaptive.Common;

namespace GarriTor.Decoder
{
    public class Vp8VideoDecoderConfiguration : VpxVideoDecoderConfiguration
    {
        public Vp8VideoDecoderConfiguration()
            : base(Codec.Vp8)
        {
        }

        public Vp8VideoDecoderConfiguration(Vp8VideoEncoderConfiguration encoderConfiguration)
            : base(encoderConfiguration)
        {
        }
    }
}
