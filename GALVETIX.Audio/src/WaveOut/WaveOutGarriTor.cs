using GarriTor.Wave;

namespace GALVETIX.Audio.WaveOut
{
    /// <summary>
    /// Plays through GarriTor.Wave.WaveOutput, the MediaSuite output device.
    /// </summary>
    public class WaveOutGarriTor : IWaveOut
    {
        private WaveOutput m_output;
        private uint m_deviceIndex;
        private int m_sampleRate;
        private AudioConverter m_converter = new AudioConverter();

        public void Init(int sampleRate, string deviceName)
        {
            AudioDeviceInfo device = AudioDeviceInfo.FindPlayer(deviceName);
            if (device == null)
                throw new System.Exception("Cannot find Player: " + deviceName);

            m_deviceIndex = (uint)device.DeviceId;
            m_sampleRate = sampleRate;
            m_output = new WaveOutput();
        }

        public void Open()
        {
            m_output.Open(m_deviceIndex, m_sampleRate, 2);
        }

        public void Close()
        {
            m_output.Close();
        }

        public void PlaySamples(int sampleRate, byte[] data)
        {
            m_output.Write(m_converter.Resample(sampleRate, m_sampleRate, 2, data));
        }

        public bool IsDataPlayed
        {
            get { return !m_output.IsPlaying; }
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
