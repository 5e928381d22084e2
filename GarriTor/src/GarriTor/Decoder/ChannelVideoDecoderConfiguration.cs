/*
 * Decoder configuration for raw RGB frames; the codec passed in is checked to be Rgb16, Rgb24 or
 * Rgb32.
 */
using GarriTor.Encoder;
using GarriTor.Helpers;
using GarriTor.Properties;
using System.Text;

namespace GarriTor.Decoder
{
    public class ChannelVideoDecoderConfiguration : VideoDecoderConfiguration
    {
        public ChannelVideoDecoderConfiguration(Codec rgbCodec)
            : base(rgbCodec)
        {
            // Runs after the base constructor has already stored the codec.
            Precondition.Evaluate(rgbCodec.IsOneOf(Codec.Rgb16, Codec.Rgb24, Codec.Rgb32), /*Codec should be Rgb16, Rgb24 or Rgb32*/Resources.CodecRGBError);
        }
    }
}
