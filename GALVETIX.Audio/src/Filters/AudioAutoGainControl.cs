using System;

namespace GALVETIX.Audio.Filters
{
    /// <summary>
    /// Automatic gain control: brings the loudness of speech towards a target set by the level
    /// (1 to 100), raising quiet audio by up to 20 times and never clipping a sample.
    /// </summary>
    public class AudioAutoGainControl : IAudioFilter, IDisposable
    {
        private const double C_MAX_GAIN = 20.0;
        /// <summary>
        /// Frames below this RMS are taken as silence and leave the gain as it is.
        /// </summary>
        private const double C_SILENCE_RMS = 100.0;

        private double m_target;
        private double m_gain = 1.0;

        public void Initialize(short level)
        {
            level = Math.Max((short)1, Math.Min((short)100, level));
            m_target = 32767.0 * 0.3 * level / 100.0;
            Reset();
        }

        public void Reset()
        {
            m_gain = 1.0;
        }

        public void Filter(int sampleRate, byte[] data)
        {
            int count = data.Length / 2;
            if (count == 0 || m_target <= 0) return;

            double sum = 0;
            int peak = 0;
            for (int i = 0; i < count; i++)
            {
                short s = BitConverter.ToInt16(data, i * 2);
                sum += (double)s * s;
                peak = Math.Max(peak, Math.Abs((int)s));
            }
            double rms = Math.Sqrt(sum / count);

            if (rms >= C_SILENCE_RMS)
            {
                // The gain moves a share of the way to the wanted one per frame: about a
                // quarter second to settle, whatever the frame length.
                double wanted = Math.Min(C_MAX_GAIN, m_target / rms);
                double step = Math.Min(1.0, (double)count / sampleRate * 4.0);
                m_gain += (wanted - m_gain) * step;
            }

            double gain = peak > 0 ? Math.Min(m_gain, 32767.0 / peak) : m_gain;
            for (int i = 0; i < count; i++)
            {
                int value = (int)(BitConverter.ToInt16(data, i * 2) * gain);
                data[i * 2] = (byte)(value & 0xFF);
                data[i * 2 + 1] = (byte)((value >> 8) & 0xFF);
            }
        }

        public void Dispose()
        {
        }
    }
}
