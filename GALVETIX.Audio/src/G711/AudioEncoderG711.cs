using System;
using NAudio.Codecs;

namespace GALVETIX.Audio.G711
{
    /// <summary>
    /// G.711 encoder: one µ-law (PCMU) or A-law (PCMA) byte per 16-bit PCM sample.
    /// </summary>
    public class AudioEncoderG711 : AudioEncoder
    {
        public AudioEncoderG711(AudioCodecInfo codec)
            : base(codec)
        {
        }

        public override byte[] Encode(byte[] data)
        {
            bool alaw = Codec.Id == AudioCodecInfo.C_PCMA_CODEC;
            byte[] result = new byte[data.Length / 2];
            for (int i = 0; i < result.Length; i++)
            {
                short sample = BitConverter.ToInt16(data, i * 2);
                result[i] = alaw ? ALawEncoder.LinearToALawSample(sample) : MuLawEncoder.LinearToMuLawSample(sample);
            }
            return result;
        }
    }
}
