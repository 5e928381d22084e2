using System;
using GarriTor;
using GarriTor.Decoder;

namespace GarriTor.Decoder
{
    /// <summary>Speech audio decoder
    /// </summary>
    internal class SpeechAudioDecoder : AAudioDecoderBase
    {
        /// <summary>
        /// Owned by this instance and disposed with it.
        /// </summary>
        private readonly ISpeechDecoder decoder;
        private bool disposed;
        private AudioDecoderConfiguration configuration;

        /// <summary>Creates a new speech audio decoder
        /// </summary>
        public SpeechAudioDecoder(ISpeechDecoder speechDecoderObject, Codec codec, int bitrate)
        {
            // The codec and bitrate are applied at construction; Init may still fill in a bitrate
            // that is zero here.
            decoder = speechDecoderObject;
            decoder.SetCodec(codec);
            decoder.Bitrate = bitrate;
            // Only storage-format streams are used; voice activity detection is not supported.
            decoder.StreamType = SpeechStreamType.StorageFormat; //only this mode supported (NO VAD)
        }

        /// <summary>Destructor
        /// </summary>
        ~SpeechAudioDecoder()
        {
            // The finalizer does not touch the managed decoder, which may already have been
            // finalized.
            Dispose(disposing: false);
        }

        /// <summary>Releases unmgd. resources
        /// </summary>
        public override void Dispose()
        {
            Dispose(true);
            // Ignore later finalization of this instance as it won't free any more than Dispose frees
            GC.SuppressFinalize(this);
        }

        /// <summary>Releases unmgd. resources
        /// </summary>
        public void Dispose(bool disposing)
        {
            // Repeated calls do nothing after the first.
            if (!disposed)
            {
                if (disposing)
                {
                    decoder.Dispose();
                }
                disposed = true;
            }
        }

        /// <summary>Initialize the decoder instance with the specified configuration
        /// </summary>
        public override AudioDecoderConfiguration Init(AudioDecoderConfiguration configuration)
        {
            // The configuration is kept because Transform reads channels, bit depth and sample
            // rate from it, so Init must run first.
            this.configuration = configuration;
            // A bitrate given at construction wins; the configured one fills in only when it is
            // zero.
            if (decoder.Bitrate == 0 && configuration.Bitrate != 0)
            {
                decoder.Bitrate = configuration.Bitrate;
            }
            // Failure is reported in the status rather than thrown, and the same object is
            // returned.
            configuration.InitializationStatus = decoder.Init() ? CodecOperationStatus.Success : CodecOperationStatus.Failed;
            return configuration;
        }

        /// <summary>Transforms an input media sample into an output media samples
        /// </summary>
        public override CodecOperationStatus Transform(MediaBuffer<byte> mediaPack)
        {
            // A null result from the decoder is reported as a status, and nothing is queued.
            OffsetBuffer<byte> outputBuffer = decoder.Decode(mediaPack.Buffer);
            if (outputBuffer == null)
            {
                return CodecOperationStatus.NullArgumentNotAllowed;
            }
            // Timing and other metadata come from the input; the format comes from the stored
            // configuration.
            AudioMediaBuffer resultBuffer = new AudioMediaBuffer(outputBuffer);
            resultBuffer.CopyMetaDataFrom(mediaPack);
            resultBuffer.Channels = configuration.Channels;
            resultBuffer.BitsPerSample = configuration.BitsPerSample;
            resultBuffer.Samplerate = configuration.Samplerate;
            OutputQueue.Add(resultBuffer);

            return CodecOperationStatus.Success;
        }

    }
}
