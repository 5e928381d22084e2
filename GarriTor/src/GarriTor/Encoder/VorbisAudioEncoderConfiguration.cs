/*
 * Vorbis encoder configuration that only fixes the codec to Vorbis and keeps the common defaults.
 */
using GarriTor.Adaptive.Common;
using GarriTor.Helpers;

namespace GarriTor.Encoder
{
    public class VorbisAudioEncoderConfiguration : AudioEncoderConfiguration
    {
        public VorbisAudioEncoderConfiguration() : base(Codec.Vorbis) { }
        
    }
}
