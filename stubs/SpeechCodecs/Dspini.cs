// Stand-in for the native Dspini AMBE vocoder library, which is licensed and not on this machine.
// Creating a coder fails with "not available".
using System;

namespace GALVETIX.Audio.Dspini
{
    public class AudioEncoderDspini : AudioEncoder
    {
        public AudioEncoderDspini()
            : base(AudioCodecInfo.Ambe)
        {
            throw new NotSupportedException("The Dspini AMBE codec is not available");
        }

        public override byte[] Encode(byte[] data)
        {
            throw new NotSupportedException("The Dspini AMBE codec is not available");
        }
    }

    public class AudioDecoderDspini : AudioDecoder
    {
        public AudioDecoderDspini()
            : base(AudioCodecInfo.Ambe)
        {
            throw new NotSupportedException("The Dspini AMBE codec is not available");
        }

        public override byte[] Decode(byte[] data)
        {
            throw new NotSupportedException("The Dspini AMBE codec is not available");
        }
    }
}
