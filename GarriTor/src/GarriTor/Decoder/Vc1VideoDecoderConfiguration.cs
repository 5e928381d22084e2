/*
 * Vc1 decoder settings: the empty constructor fixes the codec, the other takes codec, size and
 * decoder data from an encoder configuration.
 */
using GarriTor.Encoder;
using System.Text;
using GarriTor.Adaptive.Common;

namespace GarriTor.Decoder
{
    public class Vc1VideoDecoderConfiguration : VideoDecoderConfiguration
    {
        public Vc1VideoDecoderConfiguration()
            : base(Codec.Vc1)
        {

        }

        public Vc1VideoDecoderConfiguration(Vc1VideoEncoderConfiguration encoderConfiguration)
            : base(encoderConfiguration)
        {

        }
    }
}
