namespace GALVETIX.Audio.Filters
{
    /// <summary>
    /// Works in place on 16-bit little-endian mono PCM.
    /// </summary>
    public interface IAudioFilter
    {
        /// <summary>
        /// Forgets what was learnt from earlier audio, for a new stream.
        /// </summary>
        void Reset();

        void Filter(int sampleRate, byte[] data);
    }
}
