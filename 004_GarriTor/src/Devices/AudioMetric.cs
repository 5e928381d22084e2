/*
 * Carries an audio format in three public unsigned fields: frequency, channel count and bits per
 * sample. The constructor sets all three together.
 */
namespace GarriTor.Devices
{
    /// <summary>
    /// Represents the audio metrics.
    /// </summary>
    public class AudioMetric
    {
        
        public uint Frequency = 0;
        
        public uint Channels = 0;
        
        public uint BitsPerSample = 0;

        public AudioMetric(uint Freq, uint Chan, uint BpS) 
        {
            Frequency = Freq;
            Channels = Chan;
            BitsPerSample = BpS;
        }
    }
}
