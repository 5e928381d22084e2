using System;

namespace GarriTor.Decoder
{
    /// <summary>
    /// An audio decoder: Init before Transform; decoded PCM goes to OutputQueue.
    /// </summary>
    public interface IAudioDecoderBase : ITransform, IDisposable
    {
        AudioDecoderConfiguration Init(AudioDecoderConfiguration configuration);
    }

    /// <summary>
    /// A speech codec decoder (G.729, Speex, AMR, ...) that SpeechAudioDecoder drives.
    /// </summary>
    public interface ISpeechDecoder : IDisposable
    {
        int Bitrate { get; set; }
        SpeechStreamType StreamType { get; set; }
        void SetCodec(Codec codec);
        bool Init();
        OffsetBuffer<byte> Decode(OffsetBuffer<byte> input);
    }

    /// <summary>
    /// Codec-specific settings of a speech decoder.
    /// </summary>
    public interface ISpeechDecoderSpecificConfiguration
    {
    }

    /// <summary>
    /// AMR payload modes.
    /// </summary>
    public enum SpeechDecoderCodecSpecificValue
    {
        BandwidthEfficient,
        OctetAligned
    }

    /// <summary>
    /// EVS RTP payload formats: compact, or with a full header.
    /// </summary>
    public enum EvsPayloadMode
    {
        Compact,
        HeaderFull
    }

    /// <summary>
    /// How the compressed input is wrapped.
    /// </summary>
    public enum Encapsulation
    {
        Undefined,
        Raw
    }

    /// <summary>
    /// Where a decoder's input comes from.
    /// </summary>
    public enum StreamSources
    {
        UNDEFINED,
        FILE_MP4
    }

    /// <summary>
    /// Base for video decoders: Init keeps the configuration, decoded pictures are queued through
    /// AddToOutputQueue, and GetPictureBuffer draws from a shared provider when one is set.
    /// </summary>
    public abstract class AVideoDecoderBase : IVideoDecoderBase
    {
        private LockableOffsetBufferProvider<OffsetBuffer<byte>> ringBuffer;

        protected VideoDecoderConfiguration configuration;

        protected AVideoDecoderBase()
        {
            OutputQueue = new MediaBufferCollection<MediaBuffer<byte>>();
        }

        public MediaBufferCollection<MediaBuffer<byte>> OutputQueue { get; private set; }

        /// <summary>
        /// Keeps the configuration; a MaximumOutputQueueLength below int.MaxValue bounds the
        /// output queue, so AddToOutputQueue then waits for the reader.
        /// </summary>
        public virtual VideoDecoderConfiguration Init(VideoDecoderConfiguration configuration)
        {
            this.configuration = configuration;
            if (configuration.MaximumOutputQueueLength < int.MaxValue)
                OutputQueue = new MediaBufferCollection<MediaBuffer<byte>>(configuration.MaximumOutputQueueLength);
            return configuration;
        }

        public abstract CodecOperationStatus Transform(MediaBuffer<byte> inputBuffer);

        public abstract VideoFrameType Predict(MediaBuffer<byte> inputBuffer);

        public abstract void Dispose();

        /// <summary>
        /// Passing null goes back to plain heap arrays in GetPictureBuffer.
        /// </summary>
        public void SetBufferProvider(LockableOffsetBufferProvider<OffsetBuffer<byte>> ringBuffer)
        {
            this.ringBuffer = ringBuffer;
        }

        /// <summary>
        /// Adds a decoded picture; a full bounded queue blocks until there is room or the
        /// configuration's OutputQueueCancellation is cancelled.
        /// </summary>
        protected void AddToOutputQueue(MediaBuffer<byte> buffer)
        {
            if (configuration?.OutputQueueCancellation != null)
                OutputQueue.Add(buffer, configuration.OutputQueueCancellation.Token);
            else
                OutputQueue.Add(buffer);
        }

        /// <summary>
        /// An RGB24 picture buffer of exactly size bytes. With enableStride the rows may carry
        /// padding, so the caller sets Width, Height and Stride.
        /// </summary>
        protected PictureMediaBuffer GetPictureBuffer(int size, bool enableStride)
        {
            if (ringBuffer != null)
                return new Rgb24PictureMediaBuffer(ringBuffer.AcquireBuffer(size, true));
            return new Rgb24PictureMediaBuffer(new OffsetBuffer<byte>(new byte[size]));
        }
    }
}
