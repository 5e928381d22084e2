using System;
using NAudio.Wave;

namespace GALVETIX.Audio.WaveOut
{
    /// <summary>
    /// Plays through DirectSound (Windows), fed from a buffer that PlaySamples fills.
    /// </summary>
    public class WaveOutputDirectSound : IWaveOut
    {
        private DirectSoundOut m_output;
        private BufferedWaveProvider m_buffer;
        private int m_sampleRate;
        private AudioConverter m_converter = new AudioConverter();

        public void Init(int sampleRate, string deviceName)
        {
            m_sampleRate = sampleRate;
            Guid device = DirectSoundOut.DSDEVID_DefaultPlayback;
            foreach (DirectSoundDeviceInfo info in DirectSoundOut.Devices)
            {
                if (!string.IsNullOrEmpty(deviceName) && info.Description == deviceName)
                    device = info.Guid;
            }

            m_buffer = new BufferedWaveProvider(new WaveFormat(sampleRate, 16, 2));
            m_buffer.DiscardOnBufferOverflow = true;
            m_output = new DirectSoundOut(device);
            m_output.Init(m_buffer);
        }

        public void Open()
        {
            m_output.Play();
        }

        public void Close()
        {
            m_output.Stop();
            m_buffer.ClearBuffer();
        }

        public void PlaySamples(int sampleRate, byte[] data)
        {
            data = m_converter.Resample(sampleRate, m_sampleRate, 2, data);
            m_buffer.AddSamples(data, 0, data.Length);
        }

        public bool IsDataPlayed
        {
            get { return m_buffer.BufferedBytes == 0; }
        }

        public void Dispose()
        {
            if (m_output != null)
            {
                m_output.Dispose();
                m_output = null;
            }
            m_converter.Dispose();
        }
    }
}
