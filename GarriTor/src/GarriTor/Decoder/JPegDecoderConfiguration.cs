/*
 * Decoder configuration that fixes the codec to Codec.Jpeg.
 */
using System.Text;

namespace GarriTor.Decoder
{
    public class JPegDecoderConfiguration : VideoDecoderConfiguration
    {
        public JPegDecoderConfiguration()
            : base(Codec.Jpeg)
        {

        }
    }
}
