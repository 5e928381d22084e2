/*
 * Base for byte-buffer transforms: each instance starts with its own new output queue, and
 * subclasses supply Transform.
 */
namespace GarriTor
{
    public abstract class ATransformProcessor : ITransform
    {
        protected ATransformProcessor()
        {
            OutputQueue = new MediaBufferCollection<MediaBuffer<byte>>();
        }

        /// <summary>
        /// Only code in this assembly can replace the queue.
        /// </summary>
        public MediaBufferCollection<MediaBuffer<byte>> OutputQueue { get; internal set; }

        public abstract CodecOperationStatus Transform(MediaBuffer<byte> inputBuffer);
    }
}
