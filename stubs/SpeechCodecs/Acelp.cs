// Stand-in for the native ACELP (TETRA) speech codec library, which is not on this machine.
// Creating a coder fails with "not available".
using System;

namespace GALVETIX.Audio.Acelp
{
    public class AudioEncoderAcelp : AudioEncoder
    {
        public AudioEncoderAcelp(AudioCodecInfo codec)
            : base(codec)
        {
            throw new NotSupportedException("The ACELP codec is not available");
        }

        public override byte[] Encode(byte[] data)
        {
            throw new NotSupportedException("The ACELP codec is not available");
        }
    }

    public class AudioDecoderAcelp : AudioDecoder
    {
        public AudioDecoderAcelp(AudioCodecInfo codec)
            : base(codec)
        {
            throw new NotSupportedException("The ACELP codec is not available");
        }

        public override byte[] Decode(byte[] data)
        {
            throw new NotSupportedException("The ACELP codec is not available");
        }
    }
}
