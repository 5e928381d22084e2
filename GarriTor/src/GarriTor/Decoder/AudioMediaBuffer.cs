namespace GarriTor
{
    /// <summary>
    /// Decoded PCM audio with its format: channels, bits per sample and sample rate.
    /// </summary>
    public class AudioMediaBuffer : MediaBuffer<byte>
    {
        public AudioMediaBuffer(OffsetBuffer<byte> buffer)
            : base(buffer)
        {
        }

        public int Channels { get; set; }

        public int BitsPerSample { get; set; }

        public int Samplerate { get; set; }
    }
}
