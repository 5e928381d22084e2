/*
 * Decoder settings whose empty constructor fixes Codec.Mpeg4V; the other copies codec, size and
 * decoder data from a matching encoder configuration.
 */
using GarriTor.Encoder;
using System.Text;
using GarriTor.Adaptive.Common;

namespace GarriTor.Decoder
{
    public class Mpeg42VideoDecoderConfiguration : VideoDecoderConfiguration
    {
        public Mpeg42VideoDecoderConfiguration()
            : base(Codec.Mpeg4V)
        {
        }

        public Mpeg42VideoDecoderConfiguration(Mpeg42VideoEncoderConfiguration encoderConfiguration)
            : base(encoderConfiguration)
        {

        }
    }
}
