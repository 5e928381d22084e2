using System;
using Concentus;

namespace GALVETIX.Audio.Opus.Managed
{
    /// <summary>
    /// Opus decoder in managed code (Concentus): each packet becomes mono PCM at the codec's rate.
    /// </summary>
    public class AudioDecoderOpus : AudioDecoder
    {
        /// <summary>
        /// An Opus packet holds at most 120 ms.
        /// </summary>
        private const int C_MAX_PACKET_MS = 120;

        private IOpusDecoder m_decoder;

        public AudioDecoderOpus(AudioCodecInfo codec)
            : base(codec)
        {
            m_decoder = OpusCodecFactory.CreateDecoder(codec.SampleRate, 1, null);
        }

        public override void Alloc()
        {
            m_decoder.ResetState();
        }

        public override byte[] Decode(byte[] data)
        {
            try
            {
                short[] pcm = new short[Codec.SampleRate / 1000 * C_MAX_PACKET_MS];
                int samples = m_decoder.Decode(data, pcm, pcm.Length, false);
                byte[] result = new byte[samples * 2];
                Buffer.BlockCopy(pcm, 0, result, 0, result.Length);
                return result;
            }
            catch (Exception ex)
            {
                AudioLogger.WriteLog(ex, "Opus decode error");
                return null;
            }
        }
    }
}
