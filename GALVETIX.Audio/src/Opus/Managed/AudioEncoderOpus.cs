using System;
using Concentus;
using Concentus.Enums;

namespace GALVETIX.Audio.Opus.Managed
{
    /// <summary>
    /// Opus encoder in managed code (Concentus): one packet per PCM frame of 2.5 to 60 ms, mono,
    /// at the codec's rate (8 kHz for OPUS, 16 kHz for OPUS-WB).
    /// </summary>
    public class AudioEncoderOpus : AudioEncoder
    {
        /// <summary>
        /// Largest packet the Opus format allows for one frame.
        /// </summary>
        private const int C_MAX_PACKET = 1275;

        private IOpusEncoder m_encoder;

        public AudioEncoderOpus(AudioCodecInfo codec)
            : base(codec)
        {
            m_encoder = OpusCodecFactory.CreateEncoder(codec.SampleRate, 1, OpusApplication.OPUS_APPLICATION_VOIP, null);
        }

        public override void Alloc()
        {
            m_encoder.ResetState();
        }

        public override byte[] Encode(byte[] data)
        {
            try
            {
                short[] pcm = new short[data.Length / 2];
                Buffer.BlockCopy(data, 0, pcm, 0, pcm.Length * 2);
                byte[] packet = new byte[C_MAX_PACKET];
                int length = m_encoder.Encode(pcm, pcm.Length, packet, packet.Length);
                byte[] result = new byte[length];
                Buffer.BlockCopy(packet, 0, result, 0, length);
                return result;
            }
            catch (Exception ex)
            {
                AudioLogger.WriteLog(ex, "Opus encode error");
                return null;
            }
        }
    }
}
