using System;

namespace GALVETIX.Audio.WaveOut
{
    /// <summary>
    /// An output device that plays 16-bit stereo PCM.
    /// </summary>
    public interface IWaveOut : IDisposable
    {
        /// <summary>
        /// Binds the device by name (empty: the default one) at the rate it plays at.
        /// </summary>
        void Init(int sampleRate, string deviceName);

        void Open();

        void Close();

        /// <summary>
        /// Queues interleaved stereo samples given at sampleRate; they are resampled to the
        /// device's rate when it differs.
        /// </summary>
        void PlaySamples(int sampleRate, byte[] data);

        /// <summary>
        /// Everything queued has been played.
        /// </summary>
        bool IsDataPlayed { get; }
    }
}
