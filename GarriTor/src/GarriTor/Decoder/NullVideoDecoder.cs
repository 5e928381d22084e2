/*
 * Pass-through decoder: each non-null input buffer is added unchanged to the output queue, with no
 * decoding at all. It allocates no buffers of its own, so the buffer provider is ignored, Init
 * reports success without checks and every frame is predicted as an I-frame.
 */
using System.Text;

namespace GarriTor.Decoder
{
    public class NullVideoDecoder : IVideoDecoderBase
    {
        private readonly MediaBufferCollection<MediaBuffer<byte>> outputQueue;

        public NullVideoDecoder()
        {
            outputQueue = new MediaBufferCollection<MediaBuffer<byte>>();
        }

        public MediaBufferCollection<MediaBuffer<byte>> OutputQueue
        {
            get { return outputQueue; }
        }

        public CodecOperationStatus Transform(MediaBuffer<byte> inputBuffer)
        {
            if (inputBuffer != null)
            {
                OutputQueue.Add(inputBuffer);
                return CodecOperationStatus.Success;
            }
            else
            {
                // Null is rejected with a status rather than an exception, and the queue stays
                // unchanged.
                return CodecOperationStatus.NullArgumentNotAllowed;
            }
        }

        public void Dispose()
        {
        }

        public void SetBufferProvider(LockableOffsetBufferProvider<OffsetBuffer<byte>> ringBuffer)
        {
            //NOP
        }

        public VideoDecoderConfiguration Init(VideoDecoderConfiguration configuration)
        {
            configuration.InitializationStatus = CodecOperationStatus.Success;
            return configuration;
        }


        public VideoFrameType Predict(MediaBuffer<byte> inputBuffer)
        {
            return VideoFrameType.IFrame;
        }
    }
}
