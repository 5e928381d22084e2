/*
 * Holds the audio decoder settings that every codec-specific configuration shares: sample format,
 * bitrate, codec data, encapsulation, and the status a decoder reports after Init. Values start
 * either from fixed defaults or from an encoder configuration.
 */
using GarriTor.Decoder;
using GarriTor.Encoder;
using System.ComponentModel;

namespace GarriTor.Decoder
{
    public abstract class AudioDecoderConfiguration
    {
        protected AudioDecoderConfiguration()
        {
            // These defaults (16-bit mono at 44100 Hz, bitrate 0) match the DefaultValue
            // attributes below, so keep the two in step.
            BitsPerSample = 16;
            Channels = 1;
            this.Samplerate = 44100;
            this.Bitrate = 0;
            this.Encapsulation = Encapsulation.Undefined;
        }

        protected AudioDecoderConfiguration(AudioEncoderConfiguration encoderConfiguration)
        { //copied common values
            BitsPerSample = encoderConfiguration.BitsPerSample;
            Channels = encoderConfiguration.Channels;
            this.Samplerate = encoderConfiguration.Samplerate;
            this.Bitrate = encoderConfiguration.Bitrate;
            this.DecoderSpecificData = encoderConfiguration.DecoderSpecificData;
            // Encapsulation is not taken from the encoder and stays Undefined until a caller sets
            // it.
            this.Encapsulation = Encapsulation.Undefined;
        }

        [DefaultValue(44100)]
        public int Samplerate { get; set; }

        [DefaultValue(1)]
        public int Channels { get; set; }

        [DefaultValue(16)]
        public int BitsPerSample { get; set; }

        /// <summary>
        /// SpeechAudioDecoder treats 0 as not set and then keeps the bitrate given to its
        /// constructor.
        /// </summary>
        [DefaultValue(0)]
        public int Bitrate { get; set; }

        public DecoderSpecificData DecoderSpecificData { get; set; }

        /// <summary>
        /// A decoder's Init writes this; for example, SpeechAudioDecoder sets Success or Failed
        /// from its inner Init result.
        /// </summary>
        public CodecOperationStatus InitializationStatus { get; set; }

        [DefaultValue(Encapsulation.Undefined)]
        public Encapsulation Encapsulation { get; set; }
    }
}
