// Stand-in for the native AudioSes AMBE vocoder library, which is licensed and not on this machine.
// The manager reports it as not available, so AMBE falls through to the Dspini coders.
using System;

namespace GALVETIX.Audio.AudioSes
{
    public static class AudioSesManager
    {
        public static void Initialize()
        {
        }

        public static bool IsAvailable
        {
            get { return false; }
        }
    }

    public class AudioEncoderAudioSes : AudioEncoder
    {
        public AudioEncoderAudioSes()
            : base(AudioCodecInfo.Ambe)
        {
            throw new NotSupportedException("The AudioSes AMBE codec is not available");
        }

        public override byte[] Encode(byte[] data)
        {
            throw new NotSupportedException("The AudioSes AMBE codec is not available");
        }
    }

    public class AudioDecoderAudioSes : AudioDecoder
    {
        public AudioDecoderAudioSes()
            : base(AudioCodecInfo.Ambe)
        {
            throw new NotSupportedException("The AudioSes AMBE codec is not available");
        }

        public override byte[] Decode(byte[] data)
        {
            throw new NotSupportedException("The AudioSes AMBE codec is not available");
        }
    }
}
