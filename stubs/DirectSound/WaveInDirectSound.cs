// Stand-in for recording through Managed DirectX DirectSound capture, which no served package holds:
// Init fails, so the recorder reports an open error.
using System;
using GALVETIX.Audio.Filters;

namespace GALVETIX.Audio.WaveIn
{
    /// <summary>
    /// Records through DirectSound capture. That needs Managed DirectX, which no served package
    /// holds, so Init fails and the recorder reports an open error.
    /// </summary>
    public class WaveInDirectSound : IWaveIn
    {
        public void Init(int sampleRate, string deviceName)
        {
            throw new NotSupportedException("DirectSound capture is not available");
        }

        public void Open()
        {
        }

        public void Close()
        {
        }

        public IAudioFilter Filter { get; set; }

        public bool SamplesAvailable
        {
            get { return false; }
        }

        public byte[] GetSamples()
        {
            return null;
        }

        public void Dispose()
        {
        }
    }
}
