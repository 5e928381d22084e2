/*
 * H263 decoder settings: the empty constructor fixes the codec, the other copies codec, size and
 * decoder data from an encoder configuration.
 */
using GarriTor.Encoder;
using System.Text;
using GarriTor.Adaptive.Common;

namespace GarriTor.Decoder
{
    public class H263VideoDecoderConfiguration : VideoDecoderConfiguration
    {
        public H263VideoDecoderConfiguration()
            : base(Codec.H263)
        {
        }

        public H263VideoDecoderConfiguration(H263VideoEncoderConfiguration encoderConfiguration)
            : base(encoderConfiguration)
        {
        }
    }
}
