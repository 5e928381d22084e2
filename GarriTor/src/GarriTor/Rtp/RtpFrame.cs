/*
 * Collects the RTP packets that make up one media frame, keyed and ordered by sequence number, and
 * tracks their total payload size, timestamp, lowest and highest sequence numbers and two ages
 * used for expiry. Packets come in through AddPacket, which also asks DecideFrameComplete (the
 * marker bit by default, overridable) whether the frame is finished and raises FrameComplete the
 * first time it is. Consumers then either take the whole frame with GetAssembledFrame, which joins
 * the payloads behind an optional custom header and stamps start and end times, or drain it packet
 * by packet with GetNextPacket or Peek. The packet dictionary doubles as the lock object for every
 * method that touches it.
 */
namespace GarriTor.Rtp {
    using GarriTor.Helpers;
    using GarriTor.Helpers.Values;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;

    [DebuggerDisplay("Timestamp {Timestamp}, Count {PacketCount}")]
    public class RtpFrame
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        private readonly HighResWatch ageTimeWatch;
        /// <summary>
        /// A zero value turns the total-age limit off; see IsExpired.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TimeSpan ageExpiry;
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        private uint expectedLowestSequence;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private uint highestSequenceNumber;
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        private bool isExpired;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isFrameComplete;
        public bool IsPurgable;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private uint lowestSequenceNumber;
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        internal readonly SortedDictionary<uint, RtpPacket> Packets;
        public DateTime PresentationTime;
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        private int pushedBytes;
        public System.TimeSpan RelativePresentationTime;
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        private int timestamp;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly HighResWatch updateTimeWatch;
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        private TimeSpan updateAgeExpiry;
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        private byte[] customHeaderBytes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        private EventHandler<RtpFrameCompleteEventArgs> frameComplete;
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        private System.TimeSpan nextFrameStartTime;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RtpFrame()
        {
            this.ageTimeWatch = new HighResWatch();
            this.updateTimeWatch = new HighResWatch();
            this.nextFrameStartTime = System.TimeSpan.Zero;
            this.Packets = new SortedDictionary<uint, RtpPacket>();
            this.pushedBytes = 0;
            this.IsFrameComplete = false;
            this.timestamp = 0;
            this.lowestSequenceNumber = 0;
            this.ageExpiry = this.updateAgeExpiry = TimeSpan.Zero;
            this.isExpired = false;
        }

        public virtual bool HasSequenceGaps
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Zero doubles as "no previous packet yet", so the packet after one numbered 0 is
                // never checked against it.
                uint previousSequenceNumber = 0;
                foreach (KeyValuePair<uint, RtpPacket> pair in this.Packets)
                {
                    RtpPacket packet = pair.Value;
                    // A pair counts as contiguous if either the plain uint values step by one or
                    // their values truncated to 16 bits do, e.g. 65535 and 0 read as short give -1
                    // + 1 == 0.
                    if (((previousSequenceNumber != 0) && ((previousSequenceNumber + 1) != packet.SequenceNumber)) && ((((short) previousSequenceNumber) + 1) != ((short) packet.SequenceNumber)))
                    {
                        return true;
                    }
                    previousSequenceNumber = packet.SequenceNumber;
                }
                return false;
            }
        }

        public virtual bool HasMarker
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                foreach (KeyValuePair<uint, RtpPacket> pair in this.Packets)
                {
                    if (pair.Value.Marker)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public virtual int PacketCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.Packets.Count;
            }
        }

        public virtual int TotalPayloadSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.pushedBytes;
            }
        }

        public virtual TimeSpan Age
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ageTimeWatch.Elapsed;
            }
        }

        public virtual TimeSpan UpdateAge
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.updateTimeWatch.Elapsed;
            }
        }

        public virtual bool IsExpired
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Once set, the flag sticks until SetExpiry or the setter clears it, even if the
                // limits are later raised.
                if (this.isExpired)
                {
                    return this.isExpired;
                }
                // Each limit only applies when positive; e.g. ageExpiry of 2 s and an Age of 2.5 s
                // marks the frame expired, whatever the update age is.
                if (((this.ageExpiry > TimeSpan.Zero) && (this.Age >= this.ageExpiry)) || ((this.updateAgeExpiry > TimeSpan.Zero) && (this.UpdateAge >= this.updateAgeExpiry)))
                {
                    this.IsExpired = true;
                }
                return this.isExpired;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.isExpired = value;
            }
        }

        public bool IsFrameComplete
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.isFrameComplete;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set
            {
                this.isFrameComplete = value;
            }
        }

        public virtual int Timestamp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.timestamp;
            }
        }

        public virtual uint LowestSequenceNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.lowestSequenceNumber;
            }
        }

        public virtual uint HighestSequenceNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.highestSequenceNumber;
            }
        }

        public byte[] CustomHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.customHeaderBytes;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.customHeaderBytes = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Clear()
        {
            this.Packets.Clear();
        }

        public event EventHandler<RtpFrameCompleteEventArgs> FrameComplete
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                // Lock-free subscribe: the combined delegate is stored only if the field still
                // holds the value it was built from, otherwise the loop retries with the newer
                // value.
                EventHandler<RtpFrameCompleteEventArgs> handler = this.frameComplete;
                EventHandler<RtpFrameCompleteEventArgs> comparand;
                do
                {
                    comparand = handler;
                    EventHandler<RtpFrameCompleteEventArgs> handler3 = (EventHandler<RtpFrameCompleteEventArgs>) Delegate.Combine(comparand, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler<RtpFrameCompleteEventArgs>>(ref this.frameComplete, handler3, comparand);
                }
                while (!object.ReferenceEquals(handler, comparand));
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                // Same compare-and-swap retry as the add accessor, using Delegate.Remove instead.
                EventHandler<RtpFrameCompleteEventArgs> handler = this.frameComplete;
                EventHandler<RtpFrameCompleteEventArgs> comparand;
                do
                {
                    comparand = handler;
                    EventHandler<RtpFrameCompleteEventArgs> handler3 = (EventHandler<RtpFrameCompleteEventArgs>) Delegate.Remove(comparand, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler<RtpFrameCompleteEventArgs>>(ref this.frameComplete, handler3, comparand);
                }
                while (!object.ReferenceEquals(handler, comparand));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AddPacketNonParse(RtpPacket packet)
        {
            // Stores the packet without consulting DecideFrameComplete, so no FrameComplete event
            // can result.
            this.AddPacketToQueue(packet);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void AddPacket(RtpPacket p)
        {
            this.AddPacketToQueue(p);
            // Completion is only decided until it first becomes true, so FrameComplete fires at
            // most once unless a subclass resets IsFrameComplete.
            if (!this.IsFrameComplete)
            {
                this.IsFrameComplete = this.DecideFrameComplete(p);
                if (this.IsFrameComplete)
                {
                    this.OnFrameComplete(new RtpFrameCompleteEventArgs());
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetExpectedLowestSequence(uint expectedLowestSequence)
        {
            this.expectedLowestSequence = expectedLowestSequence;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual bool DecideFrameComplete(RtpPacket p)
        {
            // Default rule: the packet carrying the RTP marker bit ends the frame, regardless of
            // gaps or order of arrival.
            return p.Marker;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual MediaBuffer<byte> GetAssembledFrame()
        {
            lock (this.Packets)
            {
                // Nothing to assemble gives null rather than an empty buffer.
                if ((this.Packets.Count == 0) || (this.pushedBytes == 0))
                {
                    return null;
                }
                int headerLength = 0;
                if (this.customHeaderBytes != null)
                {
                    headerLength = this.customHeaderBytes.Length;
                }
                // Sized for every payload byte; bit-merged boundaries use fewer, which is why the
                // returned buffer's length is destinationIndex rather than the array length.
                byte[] destinationArray = new byte[this.pushedBytes + headerLength];
                if (this.customHeaderBytes != null)
                {
                    Array.Copy(this.customHeaderBytes, 0, destinationArray, 0, headerLength);
                }
                int destinationIndex = headerLength;
                int endBitOffset = 0;
                foreach (KeyValuePair<uint, RtpPacket> pair in this.Packets)
                {
                    RtpPacket packet = pair.Value;
                    int srcOffset = 0;
                    // When the previous packet's trailing bits and this packet's leading bits add
                    // up to one byte they share it, e.g. EndBitOffset 3 and StartBitOffset 5;
                    // initially endBitOffset is 0, so the first packet merges only if its
                    // StartBitOffset is 8.
                    if (((endBitOffset + packet.StartBitOffset) == 8) && (destinationIndex > 0))
                    {
                        // For endBitOffset 3: (1 << 3) - 1 = 0x07, so keepMask is 0xF8; the high
                        // five bits of the last written byte stay and the low three come from the
                        // packet's first byte, which is then skipped.
                        byte keepMask = (byte) ~((byte) ((((int) 1) << endBitOffset) - 1));
                        byte mergedByte = (byte) (destinationArray[destinationIndex - 1] & keepMask);
                        mergedByte = (byte) (mergedByte | ((byte) (packet.DataPointer[0] & ~((int) keepMask))));
                        destinationArray[destinationIndex - 1] = mergedByte;
                        srcOffset = 1;
                    }
                    Array.Copy(packet.DataPointer.Array, packet.DataPointer.Offset + srcOffset, destinationArray, destinationIndex, packet.DataSize - srcOffset);
                    destinationIndex += packet.DataSize - srcOffset;
                    // The full DataSize is subtracted even when one byte was merged, matching what
                    // AddPacketToQueue added.
                    this.pushedBytes -= packet.DataSize;
                    endBitOffset = packet.EndBitOffset;
                }
                // Assembling consumes the frame; a second call returns null.
                this.Packets.Clear();
                return this.FillPresentationTime(new MediaBuffer<byte>(destinationArray, 0, destinationIndex));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual RtpPacket GetNextPacket()
        {
            lock (this.Packets)
            {
                if (this.Packets.Count == 0)
                {
                    return null;
                }
                foreach (KeyValuePair<uint, RtpPacket> pair in this.Packets)
                {
                    RtpPacket packet = pair.Value;
                    this.pushedBytes -= packet.DataSize;
                    // Returning straight after the removal means the enumerator is never advanced
                    // over the modified dictionary.
                    this.Packets.Remove(packet.SequenceNumber);
                    return packet;
                }
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual RtpPacket Peek(int packetNumber = 0)
        {
            lock (this.Packets)
            {
                if (this.Packets.Count == 0)
                {
                    return null;
                }
                int position = 0;
                foreach (KeyValuePair<uint, RtpPacket> pair in this.Packets)
                {
                    if (position == packetNumber)
                    {
                        return pair.Value;
                    }
                    position++;
                }
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SetExpiry(TimeSpan ageExpiry, TimeSpan updateAgeExpiry)
        {
            this.ageExpiry = ageExpiry;
            this.updateAgeExpiry = updateAgeExpiry;
            // Clears a sticky expiry so the new limits are evaluated afresh.
            this.IsExpired = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void AddPacketToQueue(RtpPacket packet)
        {
            lock (this.Packets)
            {
                // The frame's timestamp is taken from whichever packet arrives into an empty
                // dictionary.
                if (this.Packets.Count == 0)
                {
                    this.timestamp = packet.Timestamp;
                }
                // Zero means "not set yet", so the first packet always sets it; values are not
                // lowered back when packets are removed.
                if ((this.lowestSequenceNumber == 0) || (this.lowestSequenceNumber > packet.SequenceNumber))
                {
                    this.lowestSequenceNumber = packet.SequenceNumber;
                }
                if (this.highestSequenceNumber < packet.SequenceNumber)
                {
                    this.highestSequenceNumber = packet.SequenceNumber;
                }
                // A duplicate sequence number replaces the stored packet, so the size of the one
                // it replaces is taken off first.
                if (this.Packets.TryGetValue(packet.SequenceNumber, out RtpPacket replaced))
                {
                    this.pushedBytes -= replaced.DataSize;
                }
                this.pushedBytes += packet.DataSize;
                // Indexer assignment rather than Add, so a repeated sequence number overwrites
                // instead of throwing.
                this.Packets[packet.SequenceNumber] = packet;
                // Every insert restarts the update watch, so UpdateAge measures time since the
                // last packet.
                this.updateTimeWatch.Reset();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal MediaBuffer<byte> FillPresentationTime(MediaBuffer<byte> buffer)
        {
            // Start time comes from the public RelativePresentationTime field, end time from
            // SetEndTime.
            buffer.StartTime = this.RelativePresentationTime;
            buffer.EndTime = this.nextFrameStartTime;
            return buffer;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnFrameComplete(RtpFrameCompleteEventArgs e)
        {
            (this.frameComplete)?.Invoke(this, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetEndTime(System.TimeSpan nextFrameStartTime)
        {
            this.nextFrameStartTime = nextFrameStartTime;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal RtpFrame CopyFrom(RtpFrame frame)
        {
            foreach (KeyValuePair<uint, RtpPacket> pair in frame.Packets)
            {
                // Goes through AddPacket so the target type's own completion rule runs and may
                // raise its FrameComplete; only packets are transferred, not header, times or
                // expiry settings.
                this.AddPacket(pair.Value);
            }
            return this;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public T ConvertTo<T>() where T: RtpFrame, new()
        {
            // Builds a fresh T and fills it with this frame's packet objects, which both frames
            // then reference.
            return (Activator.CreateInstance<T>().CopyFrom(this) as T);
        }
    }
}
