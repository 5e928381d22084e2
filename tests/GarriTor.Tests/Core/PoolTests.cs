using System;
using System.Threading;
using Xunit;

namespace GarriTor.Tests.Core
{
    public class PoolTests
    {
        [Fact]
        public void OffsetBufferProviderReusesUnlockedBuffers()
        {
            var provider = new LockableOffsetBufferProvider<OffsetBuffer<byte>>();
            var first = provider.AcquireBuffer(100);
            Assert.Equal(100, first.GetArrayLength());
            Assert.True(first.IsLocked);

            first.Offset = 10;
            first.Unlock();
            Assert.False(first.IsLocked);

            // First fit: the free 100-byte buffer serves a 50-byte request, reset to its whole array.
            var again = provider.AcquireBuffer(50);
            Assert.Same(first, again);
            Assert.Equal(0, again.Offset);
            Assert.Equal(100, again.Count);

            again.Unlock();
            var exact = provider.AcquireBuffer(50, exactSize: true);
            Assert.NotSame(first, exact);
            Assert.Equal(2, provider.LockedClientCount + provider.UnlockedClientCount);
        }

        [Fact]
        public void OperationProviderRefusesDoubleLockAndRelease()
        {
            var provider = new LockableOperationProvider();
            var client = new OffsetBuffer<byte>(4);
            client.Lock(provider);
            Assert.Throws<Exception>(() => provider.LockClient(client));
            client.Unlock();
            Assert.Throws<Exception>(() => client.Unlock());
            Assert.False(client.TryUnlock());
        }

        [Fact]
        public void RingBufferHandsOutLockedBuffersAndGrows()
        {
            var ring = new LockableRingBuffer<PooledMediaBuffer>(-1, 1, 64, false);
            var buffer = ring.AcquireMediaBuffer(32);
            Assert.Equal(64, buffer.GetBufferLength());
            Assert.Equal(1, ring.LockedBufferCount);
            Assert.Throws<Exception>(() => ring.AcquireMediaBuffer(32));

            ring.UnlockBuffer(buffer);
            Assert.Same(buffer, ring.AcquireMediaBuffer(16));
            Assert.Throws<Exception>(() => ring.AcquireMediaBuffer(16, exactSize: true));

            ring.AllowGrow = true;
            var grown = ring.AcquireMediaBuffer(128);
            Assert.Equal(128, grown.GetBufferLength());
            Assert.Equal(2, ring.CurrentCount);

            ring.ClearAllBuffers();
            Assert.Equal(0, ring.CurrentCount);
        }
    }

    public class PresentationTests
    {
        private static MediaBuffer<byte> Frame(int second) =>
            new MediaBuffer<byte>(new byte[1], TimeSpan.FromSeconds(second), TimeSpan.FromSeconds(second + 1));

        [Fact]
        public void FramesComeOutInStartTimeOrderOnceTheyGoBackwards()
        {
            var presentation = new PresentationBuffer { MaximumReorderDelay = 2 };
            foreach (var second in new[] { 0, 2, 1, 4, 3 })
                Assert.Equal(CodecOperationStatus.Success, presentation.AddFrame(Frame(second)));

            var order = new System.Collections.Generic.List<double>();
            while (presentation.OutputQueue.TryTake(out var frame))
                order.Add(frame.StartTime.TotalSeconds);
            // 0 and 2 pass at once; after 1 goes backwards two frames are held and the earliest leaves.
            Assert.Equal(new double[] { 0, 2, 1, 3 }, order);
            Assert.Equal(1, presentation.Count);
            Assert.Equal(CodecOperationStatus.Pending, presentation.AddFrame(null));

            presentation.Clear();
            Assert.Equal(0, presentation.Count);
            Assert.Equal(0, presentation.CurrentReorderDelay);
        }

        [Fact]
        public void BoundedQueueBlocksUntilCancelled()
        {
            var queue = new MediaBufferCollection<MediaBuffer<byte>>(1);
            queue.Add(Frame(0));
            Assert.False(queue.TryAdd(Frame(1)));
            Assert.Equal(0, queue.Take().StartTime.Seconds);

            var presentation = new PresentationBuffer(1);
            presentation.AddFrame(Frame(0));
            var cancelled = new CancellationTokenSource();
            cancelled.Cancel();
            // The output queue is full, so the next frame cannot be handed on.
            Assert.Equal(CodecOperationStatus.Failed, presentation.AddFrame(Frame(1), cancelled.Token));
        }
    }
}
