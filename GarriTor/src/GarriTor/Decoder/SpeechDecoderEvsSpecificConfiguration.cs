/*
 * An immutable setting for the EVS speech decoder that holds a sample rate and a payload mode,
 * both fixed by the constructor and exposed read-only.
 */
namespace GarriTor.Decoder
{
    public class SpeechDecoderEvsSpecificConfiguration : ISpeechDecoderSpecificConfiguration
    {
        public SpeechDecoderEvsSpecificConfiguration(int samplerate, EvsPayloadMode payloadMode)
        {
            Samplerate = samplerate;
            PayloadMode = payloadMode;
        }


        public int Samplerate { get; }
        public EvsPayloadMode PayloadMode { get; }
    }
}
