using System;

namespace GarriTor.Encoder
{
    /// <summary>
    /// An audio encoder: Init before Transform; encoded frames go to OutputQueue.
    /// </summary>
    public interface IAudioEncoderBase : ITransform, IDisposable
    {
        Codec Codec { get; }
        AudioEncoderConfiguration Init(AudioEncoderConfiguration configuration);
        void SetBufferProvider(LockableOffsetBufferProvider<OffsetBuffer<byte>> ringBuffer);
    }

    /// <summary>
    /// A speech codec encoder (G.729, Speex, AMR, ...) that SpeechAudioEncoder drives and SDP
    /// describes.
    /// </summary>
    public interface ISpeechEncoder : IDisposable
    {
        int OutputBitrate { get; set; }
        int InputChannels { get; set; }
        int PayloadType { get; }
        void SetCodec(Codec codec);
        Codec GetCodec();
        bool Init();
        MediaBuffer<byte> EncodeToBuffer(MediaBuffer<byte> input);
    }

    /// <summary>
    /// Base for video encoders: subclasses push encoded frames into OutputQueue, and GetMediaBuffer
    /// draws from a shared provider when one is set.
    /// </summary>
    public abstract class AVideoEncoderBase : IVideoEncoderBase
    {
        private LockableOffsetBufferProvider<OffsetBuffer<byte>> ringBuffer;

        protected internal VideoEncoderConfiguration configuration;

        protected AVideoEncoderBase()
        {
            OutputQueue = new MediaBufferCollection<MediaBuffer<byte>>();
        }

        public MediaBufferCollection<MediaBuffer<byte>> OutputQueue { get; internal set; }

        /// <summary>
        /// Codec to perform encoding
        /// </summary>
        public Codec Codec { get; protected set; }

        public abstract VideoEncoderConfiguration Init(VideoEncoderConfiguration configuration);

        public abstract CodecOperationStatus Transform(MediaBuffer<byte> inputBuffer);

        public abstract void Dispose();

        /// <summary>
        /// The codec's setup data (H.264 SPS and PPS NAL units, MPEG-4 VOS/VOL headers), or null
        /// before the encoder has produced it.
        /// </summary>
        public abstract MediaBuffer<byte> GetDecoderConfigurationInfo();

        /// <summary>
        /// Passing null goes back to plain heap arrays in GetMediaBuffer.
        /// </summary>
        public void SetBufferProvider(LockableOffsetBufferProvider<OffsetBuffer<byte>> ringBuffer)
        {
            this.ringBuffer = ringBuffer;
        }

        public MediaBuffer<byte> GetMediaBuffer(int size, bool exactSize)
        {
            if (ringBuffer != null)
                return new MediaBuffer<byte>(ringBuffer.AcquireBuffer(size, exactSize));
            return new MediaBuffer<byte>(new OffsetBuffer<byte>(new byte[size]));
        }
    }

    /// <summary>
    /// H.264 profiles; the values are the profile_idc of the bitstream.
    /// </summary>
    public enum H264Profile
    {
        Baseline = 66,
        Main = 77,
        Extended = 88,
        High = 100,
        High10 = 110,
        High422 = 122,
        High444 = 244
    }

    public enum H264EncoderMode
    {
        Default
    }

    public enum H263RateControlType
    {
        ConstantQuality,
        ConstantBitrate
    }

    /// <summary>
    /// VPx encoding deadlines, from slowest and best to real time.
    /// </summary>
    public enum VpxDeadline
    {
        BestQuality,
        Good,
        Realtime
    }

    /// <summary>
    /// Opus application modes; the values are the libopus constants.
    /// </summary>
    public enum OpusApplication
    {
        Voip = 2048,
        Audio = 2049,
        RestrictedLowDelay = 2051
    }
}
