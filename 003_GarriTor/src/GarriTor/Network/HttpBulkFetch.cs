namespace GarriTor.Network
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Threading;
    public class HttpBulkFetch
    {
        private volatile bool flag;
        private InjectableStream injectable;
        private Semaphore semaphore;
        private Thread thread;
        private Queue<Uri> urisq;
        public HttpBulkFetch(InjectableStream injectable)
        {
            this.semaphore = new Semaphore(0, 0x7fffffff);
            this.urisq = new Queue<Uri>();
            this.injectable = injectable;
        }
        public void Abort()
        {
            if (this.flag)
            {
                // The flag is cleared before the release, so a worker woken by this release
                // returns instead of dequeuing.
                this.flag = false;
                this.semaphore.Release();
                // Join waits for any download already in progress to finish.
                this.thread.Join();
            }
        }
        public void Add(List<Uri> uris)
        {
            bool lockTaken = false;
            try
            {
                Queue<Uri> urisq;
                Monitor.Enter(urisq = this.urisq, ref lockTaken);
                foreach (Uri uri in uris)
                {
                    this.urisq.Enqueue(uri);
                }
                // Releasing inside the lock means the worker can never be signalled before its
                // address has been enqueued.
                this.semaphore.Release(uris.Count);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this.urisq);
                }
            }
        }
        public void Close()
        {
            this.Abort();
            // Close must not run while a worker is still writing, since the stream reference is
            // cleared.
            this.injectable=null;
        }
        protected virtual void QueryThreadProc()
        {
            byte[] buffer = new byte[0x8000];
            while (true)
            {
                // One semaphore count is taken per queued address; Abort adds one extra count so a
                // waiting worker wakes up and sees the cleared flag.
                this.semaphore.WaitOne();
                if (!this.flag)
                {
                    return;
                }
                Uri uri = null;
                bool lockTaken = false;
                Queue<Uri> locker = this.urisq;
                try
                {
                    Monitor.Enter(locker, ref lockTaken);
                    uri = this.urisq.Dequeue();
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(locker);
                    }
                }
                // Queue<Uri> accepts null entries, and those are skipped without a request.
                if (uri == null)
                {
                    continue;
                }
                HttpWebRequest webRequest = (HttpWebRequest) WebRequest.Create(uri);
                // A failing request throws out of the loop and ends the worker thread, which
                // leaves the remaining addresses in the queue.
                using (Stream responseStream = webRequest.GetResponse().GetResponseStream())
                {
                    int count;
                    while ((count = responseStream.Read(buffer, 0, buffer.Length)) != 0)
                    {
                        // Responses are written one after another with no separator, in queue
                        // order.
                        this.injectable.Write(buffer, 0, count);
                    }
                }
            }
        }
        private void RunQueries()
        {
            this.QueryThreadProc();
        }
        public void Start()
        {
            // Start may only run while stopped; after Abort it can be started again with a fresh
            // thread.
            if (this.flag)
            {
                throw new Exception("當網路列隊下載器已開始時無法更改");
            }
            this.thread = new Thread(new ThreadStart(this.RunQueries));
            this.flag = true;
            this.thread.Start();
        }
    }
}
namespace Support
{
    using System;
    using System.IO;
    internal sealed class BitReader2
    {
        private UriHelper2.BitCache cache = new UriHelper2.BitCache();
        private Stream stream;
        public BitReader2(Stream stream)
        {
            this.stream = stream;
            this.cache.Mask = 0xffffffffffffffffL;
        }
        public bool ReadBit()
        {
            return (this.ReadBits(1) == 1L);
        }
        private void Fill()
        {
            long num = this.stream.ReadByte();
            if (num == -1L)
            {
                throw new EndOfStreamException();
            }
            // Each byte is shifted in from the low end, so older bits sit higher; more than 56
            // buffered bits pushes the oldest ones off the top.
            this.cache.Bits = (this.cache.Bits << 8) + (ulong) (num & 0xffL);
            this.cache.BitCount = (sbyte) (this.cache.BitCount + 8);
        }
        public void UnreadBits(int bitCount)
        {
            // Unreading only raises BitCount, so it must not exceed the bits still held in Bits,
            // which older fills have shifted away.
            this.cache.BitCount = (sbyte) (this.cache.BitCount + bitCount);
        }
        public long ReadBits(int bitCount)
        {
            while (this.cache.BitCount < bitCount)
            {
                this.Fill();
            }
            // Builds a mask of the low bitCount bits; bitCount must be 1 to 64, since a shift of
            // 64 wraps to 0 and keeps the full mask.
            ulong mask = this.cache.Mask >> (0x40 - bitCount);
            // Bits are taken from the top of the unread part: with BitCount 12 and bitCount 4, the
            // value is bits 11..8 of the cache.
            ulong num2 = (this.cache.Bits >> (this.cache.BitCount - bitCount)) & mask;
            this.cache.BitCount = (sbyte) (this.cache.BitCount - bitCount);
            return (long) num2;
        }
        public long ReadBitsAligned(int bitCount)
        {
            // At least one bit is always skipped, so when already aligned a full byte is stepped
            // over before the peek.
            int num = this.cache.BitCount % 8;
            if (num == 0)
            {
                num = 8;
            }
            this.SkipBits(num);
            long num2 = this.ReadBits(bitCount);
            // Puts back both the alignment bits and the peeked bits, leaving the reader where it
            // started.
            this.UnreadBits(num + bitCount);
            return num2;
        }
        public void SkipBits(int bitCount)
        {
            while (this.cache.BitCount < bitCount)
            {
                this.Fill();
            }
            this.cache.BitCount = (sbyte) (this.cache.BitCount - bitCount);
        }
        public void DropBit()
        {
            while (this.cache.BitCount <= 0)
            {
                this.Fill();
            }
            this.cache.BitCount = (sbyte) (this.cache.BitCount - 1);
        }
        public void ConsumeBit()
        {
            while (this.cache.BitCount <= 0)
            {
                this.Fill();
            }
            this.cache.BitCount = (sbyte) (this.cache.BitCount - 1);
        }
        public bool IsByteAligned()
        {
            return ((this.cache.BitCount % 8) == 0);
        }
        public void AlignToByte()
        {
            this.SkipBits(this.cache.BitCount % 8);
        }
        public void SkipExpGolombPrefix()
        {
            bool flag = false;
            this.AlignToByte();
            // Scans byte by byte until a zero byte is followed by the 16-bit value 1, and throws
            // EndOfStreamException when the stream runs out first.
            while (!flag)
            {
                if (this.ReadBits(8) != 0L)
                {
                    continue;
                }
                if (this.ReadBits(16) == 1L)
                {
                    flag = true;
                }
                else
                {
                    // Puts back the 16 bits so a byte inside them can still begin the pattern on
                    // the next pass.
                    this.UnreadBits(0x10);
                }
            }
        }
        public int ReadUnsignedExpGolomb()
        {
            this.SkipExpGolombPrefix();
            return (int) this.ReadBits(8);
        }
        public bool MatchesNextBits()
        {
            int num = this.cache.BitCount % 8;
            if (num == 0)
            {
                num = 8;
            }
            long num2 = this.ReadBits(num);
            this.UnreadBits(num);
            // With num 8 this compares the peeked bits against 0x7F, a zero followed by all ones.
            long num3 = (long) ((this.cache.Mask >> (0x40 - num)) >> 1);
            return (num2 != num3);
        }
        public void SkipHeaderBits()
        {
            bool flag = false;
            this.AlignToByte();
            // Same scan as SkipExpGolombPrefix but with a 9-bit match, so after a hit the reader
            // is no longer byte aligned.
            while (!flag)
            {
                if (this.ReadBits(8) != 0L)
                {
                    continue;
                }
                if (this.ReadBits(9) == 1L)
                {
                    flag = true;
                }
                else
                {
                    this.UnreadBits(9);
                }
            }
        }
        public long StreamPosition
        {
            get
            {
                long num;
                lock (this.stream)
                {
                    // Gives the bytes left in the stream, not the position, and takes no account
                    // of bits held in the cache.
                    num = this.stream.Length - this.stream.Position;
                }
                return num;
            }
        }
    }
}
namespace GarriTor.Network
{
    using Support;
    using System;
    using System.IO;
    using System.Net;
    using GarriTor.MP4Toolkit;
    using GarriTor.Container;
    using GarriTor.Sdp;
    using GarriTor.Rtsp;
    public class TransportCompletionParameters
    {
        public ArraySegment<byte> Buffer;
        public DateTime ArrivalTime;
        public DateTime CreationTime = default(DateTime);
        
        public EndPoint RemoteEndpoint;

        internal sealed class ReceiveState
        {
            internal int Length;
            internal bool IsComplete;
            internal bool IsCancelled;
            internal int Offset;
        }
    }
    public class UdpTransportCompletionParameters : TransportCompletionParameters
    {
        public int BytesTransferred;
        public Mode Method;

        public UdpTransportCompletionParameters(Mode Method, EndPoint RemoteEndPoint)
        {
            this.Method = Method;
            base.RemoteEndpoint = RemoteEndPoint;
        }
    }
}
