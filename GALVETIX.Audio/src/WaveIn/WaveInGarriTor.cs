using GALVETIX.Audio.Filters;
using GarriTor.Wave;

namespace GALVETIX.Audio.WaveIn
{
    /// <summary>
    /// Records through GarriTor.Wave.WaveInput, the MediaSuite input device.
    /// </summary>
    public class WaveInGarriTor : IWaveIn
    {
        private WaveInput m_input;
        private uint m_deviceIndex;
        private int m_sampleRate;
        private int m_frameSize;

        public void Init(int sampleRate, string deviceName)
        {
            AudioDeviceInfo device = AudioDeviceInfo.FindRecorder(deviceName);
            if (device == null)
                throw new System.Exception("Cannot find Recorder: " + deviceName);

            m_deviceIndex = (uint)device.DeviceId;
            m_sampleRate = sampleRate;
            m_frameSize = sampleRate * 2 * AudioConfig.FrameSizeMs / 1000;
            m_input = new WaveInput();
        }

        public void Open()
        {
            m_input.Open(m_deviceIndex, m_sampleRate, 1);
        }

        public void Close()
        {
            m_input.Close();
        }

        public IAudioFilter Filter { get; set; }

        public bool SamplesAvailable
        {
            get { return m_input.BytesAvailable >= m_frameSize; }
        }

        public byte[] GetSamples()
        {
            byte[] data = m_input.Read(m_frameSize);
            IAudioFilter filter = Filter;
            if (filter != null)
                filter.Filter(m_sampleRate, data);
            return data;
        }

        public void Dispose()
        {
            if (m_input != null)
            {
                m_input.Dispose();
                m_input = null;
            }
        }
    }
}
