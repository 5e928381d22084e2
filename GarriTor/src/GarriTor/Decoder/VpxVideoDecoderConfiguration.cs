/*
 * Abstract base for the Vp8 and Vp9 decoder settings; both constructors pass straight through to
 * the common video decoder configuration.
 */
using GarriTor.Encoder;
using System.Text;

namespace GarriTor.Decoder
{
    public abstract class VpxVideoDecoderConfiguration : VideoDecoderConfiguration
    {
        public VpxVideoDecoderConfiguration(Codec codec)
            : base(codec)
        {

        }

        public VpxVideoDecoderConfiguration(VpxVideoEncoderConfiguration encoderConfiguration)
            : base(encoderConfiguration)
        {

        }

    }
}
