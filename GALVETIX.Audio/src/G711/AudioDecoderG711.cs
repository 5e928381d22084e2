using NAudio.Codecs;

namespace GALVETIX.Audio.G711
{
    /// <summary>
    /// G.711 decoder: each µ-law (PCMU) or A-law (PCMA) byte becomes one 16-bit PCM sample.
    /// </summary>
    public class AudioDecoderG711 : AudioDecoder
    {
        public AudioDecoderG711(AudioCodecInfo codec)
            : base(codec)
        {
        }

        public override byte[] Decode(byte[] data)
        {
            bool alaw = Codec.Id == AudioCodecInfo.C_PCMA_CODEC;
            byte[] result = new byte[data.Length * 2];
            for (int i = 0; i < data.Length; i++)
            {
                short sample = alaw ? ALawDecoder.ALawToLinearSample(data[i]) : MuLawDecoder.MuLawToLinearSample(data[i]);
                result[i * 2] = (byte)(sample & 0xFF);
                result[i * 2 + 1] = (byte)((sample >> 8) & 0xFF);
            }
            return result;
        }
    }
}
