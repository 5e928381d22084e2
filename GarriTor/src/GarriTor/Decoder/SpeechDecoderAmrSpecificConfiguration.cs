/*
 * An immutable setting for the AMR speech decoder that holds one codec-specific mode value, fixed
 * at construction.
 */
namespace GarriTor.Decoder
{
    public class SpeechDecoderAmrSpecificConfiguration : ISpeechDecoderSpecificConfiguration
    {
        public SpeechDecoderAmrSpecificConfiguration(SpeechDecoderCodecSpecificValue mode)
        {
            Mode = mode;
        }

        public SpeechDecoderCodecSpecificValue Mode { get; }
    }
}
