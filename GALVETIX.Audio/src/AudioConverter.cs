using System;
using NAudio.Dsp;

namespace GALVETIX.Audio
{
    /// <summary>
    /// Resamples 16-bit little-endian PCM. One instance keeps the filter state between calls, so
    /// a stream fed in frames comes out without clicks at the frame edges; the state restarts when
    /// the rates or the channel count change.
    /// </summary>
    public class AudioConverter : IDisposable
    {
        private WdlResampler m_resampler;
        private int m_sourceRate;
        private int m_destRate;
        private int m_channels;

        public byte[] Resample(int sourceRate, int destRate, int channels, byte[] data)
        {
            if (data == null || data.Length == 0 || sourceRate == destRate)
                return data;

            if (m_resampler == null || m_sourceRate != sourceRate || m_destRate != destRate || m_channels != channels)
            {
                m_resampler = new WdlResampler();
                m_resampler.SetMode(true, 2, false);
                m_resampler.SetFilterParms();
                // Input-driven: every sample handed in is used, and what it yields comes out.
                m_resampler.SetFeedMode(true);
                m_resampler.SetRates(sourceRate, destRate);
                m_sourceRate = sourceRate;
                m_destRate = destRate;
                m_channels = channels;
            }

            int frames = data.Length / 2 / channels;
            float[] input;
            int inputOffset;
            m_resampler.ResamplePrepare(frames, channels, out input, out inputOffset);
            for (int i = 0; i < frames * channels; i++)
                input[inputOffset + i] = BitConverter.ToInt16(data, i * 2) / 32768f;

            int maxFrames = (int)((long)frames * destRate / sourceRate) + 2;
            float[] output = new float[maxFrames * channels];
            int outFrames = m_resampler.ResampleOut(output, 0, frames, maxFrames, channels);

            byte[] result = new byte[outFrames * channels * 2];
            for (int i = 0; i < outFrames * channels; i++)
            {
                int value = (int)Math.Round(output[i] * 32768f);
                if (value > short.MaxValue) value = short.MaxValue;
                else if (value < short.MinValue) value = short.MinValue;
                result[i * 2] = (byte)(value & 0xFF);
                result[i * 2 + 1] = (byte)((value >> 8) & 0xFF);
            }
            return result;
        }

        public void Dispose()
        {
            m_resampler = null;
        }
    }
}
