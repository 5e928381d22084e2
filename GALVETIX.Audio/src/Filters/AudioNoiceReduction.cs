using System;

namespace GALVETIX.Audio.Filters
{
    /// <summary>
    /// Noise reduction by a gate that follows the noise floor: frames near the floor are damped,
    /// more so at a higher level (1 to 100), and louder frames pass unchanged.
    /// </summary>
    public class AudioNoiceReduction : IAudioFilter, IDisposable
    {
        private double m_attenuation;
        private double m_noiseFloor;
        private double m_gain = 1.0;

        public void Initialize(short level)
        {
            level = Math.Max((short)1, Math.Min((short)100, level));
            // Level 100 damps noise to a tenth.
            m_attenuation = 1.0 - 0.9 * level / 100.0;
            Reset();
        }

        public void Reset()
        {
            m_noiseFloor = 0;
            m_gain = 1.0;
        }

        public void Filter(int sampleRate, byte[] data)
        {
            int count = data.Length / 2;
            if (count == 0) return;

            double sum = 0;
            for (int i = 0; i < count; i++)
            {
                short s = BitConverter.ToInt16(data, i * 2);
                sum += (double)s * s;
            }
            double rms = Math.Sqrt(sum / count);

            // The floor drops at once to a quieter frame and rises slowly, by a few percent a
            // second, so speech does not pull it up.
            double seconds = (double)count / sampleRate;
            if (m_noiseFloor == 0 || rms < m_noiseFloor)
                m_noiseFloor = rms;
            else
                m_noiseFloor *= 1.0 + 0.05 * seconds;

            double wanted = rms <= m_noiseFloor * 2.0 ? m_attenuation : 1.0;
            double start = m_gain;
            // The gain slides across the frame, so the gate opens and closes without a click.
            for (int i = 0; i < count; i++)
            {
                double gain = start + (wanted - start) * (i + 1) / count;
                int value = (int)(BitConverter.ToInt16(data, i * 2) * gain);
                data[i * 2] = (byte)(value & 0xFF);
                data[i * 2 + 1] = (byte)((value >> 8) & 0xFF);
            }
            m_gain = wanted;
        }

        public void Dispose()
        {
        }
    }
}
