/*
 * Turns one media buffer into an RTP frame by slicing it into packets of at most Mtu bytes. The
 * constructor picks a random starting timestamp below 100000 and a random starting sequence number
 * below 1000. CreateFrame advances the sequence number once per packet, so numbering continues
 * across calls on the same instance. Derived creators can replace CreateFrame and keep the
 * counters in step through the protected SequenceNumber setter and the public Timestamp setter.
 */
using GarriTor.Helpers;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;

namespace GarriTor.Rtp
{
    public abstract class FrameCreator
    {
        protected readonly double Clock;
        protected readonly int Mtu;
        protected readonly int PayloadType;
        protected readonly int Ssrc;

        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte[] startCode;

        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private uint sequenceNumber;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int timestamp;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected FrameCreator(int mtuSize,int ssrc,double clockResolution, int payloadType)
        {
            startCode = new byte[] { 0, 0, 0, 1 };
            Random rand = null;
            Mtu = mtuSize;
            Ssrc = ssrc;
            Clock = clockResolution;
            PayloadType = payloadType;
            // The seed is the current millisecond, so two creators built in the same millisecond
            // start with equal values.
            rand = new Random(DateTime.UtcNow.Millisecond);
            Timestamp = rand.Next(0, 100000);
            SequenceNumber = (uint)rand.Next(0, 1000);
        }

        public uint SequenceNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return sequenceNumber;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set
            {
                sequenceNumber = value;
            }
        }

        public int Timestamp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return timestamp;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                timestamp = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual RtpFrame CreateFrame(MediaBuffer<byte> inputData)
        {
            RtpFrame frm = new RtpFrame();
            int pos = inputData.Buffer.Offset;
            int end = inputData.Buffer.Offset + inputData.Buffer.Count;
            uint chunkSize = (uint)Mtu;
            while (true)
            {
                // An empty buffer exits at once and returns a frame with no packets.
                if (pos >= end)
                {
                    break;
                }
                RtpPacket packet = new RtpPacket();
                // The chunk that reaches the end of the buffer sets the marker, also when it is a
                // full Mtu.
                if (end - pos <= Mtu)
                {
                    // Example: with Mtu 1400, a 3000-byte buffer yields chunks of 1400, 1400 and
                    // 200 bytes, and only the 200-byte chunk reaches this branch.
                    chunkSize = (uint)(end - pos);
                    packet.Marker = true;
                }
                else
                {
                    chunkSize = (uint)Mtu;
                    packet.Marker = false;
                }
                packet.Ssrc = Ssrc;
                // All packets of one frame share this timestamp: the base Timestamp plus the
                // buffer's start time in clock ticks, truncated. Example: 5000 + 2 s × 90000 gives
                // 185000.
                packet.Timestamp = (Timestamp + inputData.StartTime.TotalSeconds * Clock).ToIntSafeTrunc();
                packet.SequenceNumber = SequenceNumber;
                packet.PayloadType = PayloadType;
                // The increment comes after the assignment, so the first packet uses the current
                // value and the property ends one past the last packet.
                SequenceNumber++;
                packet.DataPointer = new OffsetBuffer<byte>(inputData.Buffer.Array, (int)pos, (int)chunkSize);
                frm.AddPacket(packet);
                pos += (int)chunkSize;
            }
            return frm;
        }
    }
}
