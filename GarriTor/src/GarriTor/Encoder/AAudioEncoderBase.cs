/*
 * Abstract base for audio encoders: subclasses supply Init, Transform, Dispose and the decoder
 * configuration info, while the base holds the configuration, a stopwatch, the codec and an output
 * queue that the constructor creates. Output buffers come from GetMediaBuffer. It uses a ring
 * buffer once SetBufferProvider has supplied one and otherwise allocates a new byte array. So the
 * provider has to be set before encoding starts if pooled buffers are wanted.
 */
using GarriTor.Helpers;
using System.ComponentModel;
using System.Diagnostics;
using GarriTor.Adaptive.Common;

namespace GarriTor.Encoder
{
    public abstract class AAudioEncoderBase : IAudioEncoderBase
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected internal AudioEncoderConfiguration configuration;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private LockableOffsetBufferProvider<OffsetBuffer<byte>> ringBuffer;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected Stopwatch stopWatch;

        public abstract CodecOperationStatus Transform(MediaBuffer<byte> inputBuffer);

        public abstract AudioEncoderConfiguration Init(AudioEncoderConfiguration configuration);

        public abstract void Dispose();

        protected internal abstract MediaBuffer<byte> GetDecoderConfigurationInfo();

        protected AAudioEncoderBase()
        {
            stopWatch = new Stopwatch();
            OutputQueue = new MediaBufferCollection<MediaBuffer<byte>>();
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        Codec codec;
        /// <summary>
        /// Codec to perform encoding
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Codec Codec
        {
            get { return codec; }
            protected set { codec = value; }
        }

        public void SetBufferProvider(LockableOffsetBufferProvider<OffsetBuffer<byte>> ringBuffer)
        {
            this.ringBuffer = ringBuffer;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        MediaBufferCollection<MediaBuffer<byte>> outputQueue;
        public MediaBufferCollection<MediaBuffer<byte>> OutputQueue
        {
            get { return outputQueue; }
            internal set { outputQueue = value; }
        }

        public MediaBuffer<byte> GetMediaBuffer(int size, bool exactSize)
        {
            // With no provider, exactSize has no effect and the array is exactly size bytes.
            // Passing null to SetBufferProvider switches later calls back to plain allocation.
            if (ringBuffer != null)
                return new MediaBuffer<byte>(ringBuffer.AcquireBuffer(size, exactSize));
            else
                return new MediaBuffer<byte>(new byte[size]);
        }
    }
}
