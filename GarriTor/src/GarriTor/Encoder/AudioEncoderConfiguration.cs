/*
 * Holds the audio encoding parameters shared by the codec-specific configurations and turns them
 * into a track description once InitializationStatus reads Success. The constructor sets 16 bits
 * per sample, one channel and a sample rate of 0, and fixes the codec passed in by the subclass.
 * ToTrackInfo copies bitrate, sample size, channels, sample rate and decoder-specific data into a
 * new audio track descriptor inside an ExtendedTrackInfo, and subclasses may override it to add
 * fields. CommonAudioEncoderConfiguration is a concrete variant that accepts any codec.
 */
using GarriTor.Helpers;
using System.ComponentModel;
using System.Diagnostics;
using GarriTor.Adaptive.Common;

namespace GarriTor.Encoder
{
    public abstract class AudioEncoderConfiguration
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int samplerate;
        public int Samplerate
        {
            get { return samplerate; }
            set { samplerate = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int channels;
        public int Channels
        {
            get { return channels; }
            set { channels = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int bitsPerSample;
        public int BitsPerSample
        {
            get { return bitsPerSample; }
            set { bitsPerSample = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int bitrate;
        public int Bitrate
        {
            get { return bitrate; }
            set { bitrate = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        DecoderSpecificData decoderSpecificData;
        public DecoderSpecificData DecoderSpecificData
        {
            get { return decoderSpecificData; }
            set { decoderSpecificData = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        CodecOperationStatus initializationStatus;
        public CodecOperationStatus InitializationStatus
        {
            get { return initializationStatus; }
            set { initializationStatus = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        Codec codec;
        /// <summary>
        /// The setter is reachable from the assembly as well as from subclasses, which lets the
        /// factory give a shared configuration class another codec.
        /// </summary>
        protected internal Codec Codec
        {
            get { return codec; }
            set { codec = value; }
        }

        protected AudioEncoderConfiguration(Codec codec)
        {
            BitsPerSample = 16;
            Channels = 1;
            // Stays 0 until a caller sets it; ToTrackInfo copies whatever value is present without
            // checking it.
            Samplerate = 0;
            this.Codec = codec;
        }

        public virtual TrackInfo ToTrackInfo()
        {
            // Nothing in this class sets InitializationStatus to Success, so it must be set from
            // outside, typically by an encoder's Init, before a track can be built.
            Precondition.Evaluate(InitializationStatus == CodecOperationStatus.Success, "Encoder configuration is not initialized");

            var trackInfo = new ExtendedTrackInfo();
            trackInfo.Codec = Codec;

            AudioTrackDescriptor descriptor = new AudioTrackDescriptor();
            trackInfo.Media = descriptor;
            trackInfo.MediaContentType = MediaContentType.Audio;

            descriptor.Bitrate = Bitrate;
            descriptor.BitsPerSample = BitsPerSample;
            descriptor.Channels = Channels;
            descriptor.SampleFrequency = Samplerate;
            descriptor.DecoderSpecificData = DecoderSpecificData;

            return trackInfo;
        }
    }

    public class CommonAudioEncoderConfiguration : AudioEncoderConfiguration
    {
        public CommonAudioEncoderConfiguration(Codec codec) : base(codec)  {  }
    }
}
