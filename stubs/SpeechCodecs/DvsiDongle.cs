// Stand-in for the DVSI USB AMBE dongle (a hardware vocoder) and its driver, neither of which is here.
// The manager finds no dongle, and creating a coder fails with "not available".
using System;

namespace GALVETIX.Audio.DvsiDongle
{
    public static class DvsiDongleManager
    {
        public static void Initialize()
        {
        }
    }

    public class AudioEncoderDvsiDongle : AudioEncoder
    {
        public AudioEncoderDvsiDongle()
            : base(AudioCodecInfo.Ambe)
        {
            throw new NotSupportedException("The DVSI AMBE dongle is not available");
        }

        public override byte[] Encode(byte[] data)
        {
            throw new NotSupportedException("The DVSI AMBE dongle is not available");
        }
    }

    public class AudioDecoderDvsiDongle : AudioDecoder
    {
        public AudioDecoderDvsiDongle()
            : base(AudioCodecInfo.Ambe)
        {
            throw new NotSupportedException("The DVSI AMBE dongle is not available");
        }

        public override byte[] Decode(byte[] data)
        {
            throw new NotSupportedException("The DVSI AMBE dongle is not available");
        }
    }
}
