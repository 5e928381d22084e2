using System;
using GALVETIX.Audio.Filters;

namespace GALVETIX.Audio.WaveIn
{
    /// <summary>
    /// An input device that records 16-bit mono PCM in frames of AudioConfig.FrameSizeMs.
    /// </summary>
    public interface IWaveIn : IDisposable
    {
        /// <summary>
        /// Binds the device by name (empty: the default one) at the rate it records at.
        /// </summary>
        void Init(int sampleRate, string deviceName);

        void Open();

        void Close();

        /// <summary>
        /// Applied to every recorded frame before GetSamples returns it.
        /// </summary>
        IAudioFilter Filter { get; set; }

        /// <summary>
        /// A whole frame is waiting.
        /// </summary>
        bool SamplesAvailable { get; }

        byte[] GetSamples();
    }
}
