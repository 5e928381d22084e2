/*
 * Passes bytes from writers to readers through a queue of 10000-byte blocks. Write fills the
 * current block, and each time that block is full, Flush queues it and releases one semaphore
 * permit, so the permit count matches the queued blocks. ReadByte and Read wait for a permit and
 * take bytes from the front block. They drop that block once it is empty and otherwise hand the
 * permit back. Bytes in a partly filled block stay hidden from readers until Flush is called.
 * Length and Position are stored values that reading and writing never change, and Seek throws.
 */
using System;
using System.Collections.Generic;

namespace GarriTor
{
    /// <summary>Provides a stream object that can be written to and read from.</summary>

    public class InjectableStream : System.IO.Stream
    {
        private const int BufferSize = 10000;
        /// <summary>
        /// Counts the queued blocks that still hold unread bytes; with a maximum of 32000, Release
        /// throws SemaphoreFullException once that many blocks are waiting.
        /// </summary>
        private System.Threading.Semaphore available;
        private ParserState state;

        public InjectableStream()
        {
            this.state = new ParserState();
            this.state.cpn = new MediaBuffer<byte>(BufferSize);
            this.state.Ⴃ = new Queue<MediaBuffer<byte>>();
            this.available = new System.Threading.Semaphore(0, 32000);
            // Length reports -2147483648 until SetLength stores a value.
            Int64 initialLength = Int32.MinValue;

            this.state.Ⴄ = initialLength;
        }

        public override Boolean CanRead
        {
            get
            {
                return true;
            }
        }
        public override Boolean CanSeek
        {
            get
            {
                return false;
            }
        }

        public override Boolean CanWrite
        {
            get
            {
                return true;
            }
        }
        /// <summary>Hands on the partly filled block, so the bytes after the last full block reach the reader.</summary>
        public override void Flush()
        {
            // While a block is being filled, Offset is the number of bytes written and Count is
            // the space left; the two lines below turn these into the readable range, so a block
            // holding 300 bytes ends with Offset 0 and Count 300.
            int filled = this.state.cpn.Buffer.Offset;
            if (filled == 0)
                return;

            this.state.cpn.Buffer.Offset = 0;
            this.state.cpn.Buffer.Count = filled;

            lock (this.state.Ⴃ)
            {
                this.state.Ⴃ.Enqueue(this.state.cpn);
            }

            // The permit is released only after the block is enqueued, so a reader that wakes on
            // it finds the block already in the queue.
            this.available.Release();
            this.state.cpn = new MediaBuffer<byte>(BufferSize);
        }
        public override Int64 Length
        {
            get
            {
                return this.state.Ⴄ;
            }
        }
        public override Int64 Position
        {
            get
            {
                return this.state.Ⴈ;
            }
            set
            {
                this.state.Ⴈ = value;
            }
        }

        public void Abort()
        {
        }

        public void FinalizeLength()
        {
        }

        public override Int32 ReadByte()
        {
            // Takes one permit; if the front block still has bytes after this read, the permit is
            // released again below, which keeps the permit count equal to the number of queued
            // blocks.
            if (!this.available.WaitOne())
                return (-1);

            MediaBuffer<byte> current = this.state.Ⴃ.Peek();
            Byte value = current.Buffer[0];
            current.Buffer.Offset += 1;
            current.Buffer.Count -= 1;

            if (current.Buffer.Count == 0)
            {
                lock (this.state.Ⴃ)
                {
                    this.state.Ⴃ.Dequeue();
                }
            }
            else
            {
                this.available.Release();
            }

            return value;
        }

        public override int Read(System.Byte[] buffer, System.Int32 offset, System.Int32 count)
        {
            // Waits until all count bytes have arrived, crossing block boundaries. For example,
            // count 15000 with two full blocks queued takes 10000 bytes from the first block and
            // dequeues it, then takes 5000 from the second, which stays queued with Offset 5000
            // and Count 5000. A count of 0 returns 0 without waiting.
            int remaining = count;
            int position = offset;

            while (remaining > 0)
            {
                if (!this.available.WaitOne())
                    return (-1);

                MediaBuffer<byte> current = this.state.Ⴃ.Peek();
                int chunk = remaining;

                if (current.Buffer.Count < remaining)
                    chunk = current.Buffer.Count;

                Array.Copy(current.Buffer.Array, current.Buffer.Offset, buffer, position, chunk);

                position += chunk;
                remaining -= chunk;
                current.Buffer.Offset += chunk;
                current.Buffer.Count -= chunk;

                if (current.Buffer.Count == 0)
                {
                    lock (this.state.Ⴃ)
                    {
                        this.state.Ⴃ.Dequeue();
                    }
                }
                else
                {
                    this.available.Release();
                }
            }

            return (count);
        }

        public override Int64 Seek(Int64 offset, System.IO.SeekOrigin origin)
        {
            throw new NotSupportedException();
        }

        public override void SetLength(Int64 value)
        {
            // Only changes the value that Length reports; the queued and pending bytes are left as
            // they are.
            this.state.Ⴄ = value;
        }

        public void WriteWholeBuffer(System.Byte[] buffer)
        {
            this.Write(buffer, 0, buffer.Length);
        }

        public override void Write(System.Byte[] buffer, System.Int32 offset, System.Int32 count)
        {
            // Each pass copies no more than the space left in the current block. Writing 25000
            // bytes into an empty block therefore queues two full blocks and leaves 5000 bytes
            // pending until Flush is called.
            int remaining = count;
            int position = offset;

            while (remaining > 0)
            {
                int chunk = remaining;

                if (this.state.cpn.Buffer.Count < remaining)
                    chunk = this.state.cpn.Buffer.Count;

                this.state.cpn.Buffer.CopyFrom(buffer, position, chunk);
                this.state.cpn.Buffer.Offset += chunk;
                this.state.cpn.Buffer.Count -= chunk;

                position += chunk;
                remaining -= chunk;

                if (this.state.cpn.Buffer.Count != 0)
                    continue;

                // The full block is rewound to cover its whole 10000 bytes and queued for reading;
                // a fresh block takes further writes because the queued one now belongs to readers.
                Flush();
            }
        }

        /// <summary>
        /// The block being filled (cpn), the full blocks waiting for readers (Ⴃ), the length (Ⴄ)
        /// and the position (Ⴈ).
        /// </summary>
        private sealed class ParserState
        {
            internal MediaBuffer<byte> cpn;
            internal Queue<MediaBuffer<byte>> Ⴃ;
            internal Int64 Ⴄ;
            internal Int64 Ⴈ;
        }

        internal sealed class TimerState
        {
            internal System.Threading.Timer PollTimer;
            internal bool IsPolling;

            internal TimerState()
            {
            }
        }
    }

}
