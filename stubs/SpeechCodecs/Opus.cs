// Stand-in for the native libopus binding, which is not on this machine: OpusApi reports it as not
// available, so Opus runs on the managed coders (Concentus). A packet's length in time is read with
// Concentus, which does that work.
using System;
using Concentus.Structs;

namespace GALVETIX.Audio.Opus
{
    public static class OpusApi
    {
        public static bool IsAvailable
        {
            get { return false; }
        }

        /// <summary>
        /// Milliseconds of audio in one Opus packet.
        /// </summary>
        public static double CalcFrameSizeMs(byte[] data)
        {
            return OpusPacketInfo.GetNumSamples(data, 48000) / 48.0;
        }
    }
}

namespace GALVETIX.Audio.Opus.Native
{
    public class AudioEncoderOpus : AudioEncoder
    {
        public AudioEncoderOpus(AudioCodecInfo codec)
            : base(codec)
        {
            throw new NotSupportedException("The native Opus library is not available");
        }

        public override byte[] Encode(byte[] data)
        {
            throw new NotSupportedException("The native Opus library is not available");
        }
    }

    public class AudioDecoderOpus : AudioDecoder
    {
        public AudioDecoderOpus(AudioCodecInfo codec)
            : base(codec)
        {
            throw new NotSupportedException("The native Opus library is not available");
        }

        public override byte[] Decode(byte[] data)
        {
            throw new NotSupportedException("The native Opus library is not available");
        }
    }
}
