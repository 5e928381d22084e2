using System;
using System.Collections.Generic;
using System.Threading;
using System.Diagnostics;

namespace GarriTor.Rtp
{
    public class RTPFrame
    {
        // Holds the RTPPackets of this frame.  The dictionary sorts them by the 16-bit sequence numbers
        // contained in the RTP header.
        internal readonly SortedDictionary<uint, RTPPacket> Packets = new SortedDictionary<uint, RTPPacket>(new SequenceComparer());

        // Orders 16-bit sequence numbers across wraparound (65535 comes before 0).
        private sealed class SequenceComparer : IComparer<uint>
        {
            public int Compare(uint a, uint b)
            {
                if (a == b) return 0;
                return unchecked((short)(ushort)(a - b)) < 0 ? -1 : 1;
            }
        }

        // Runtime properties
        public bool IsPurgable = false; // whether this frame can be purged even if it's not complete.
        public DateTime PresentationTime;
        public TimeSpan RelativePresentationTime;

        // Controlling properties
        int updateAgeExpiry = 0;  // "update" age expiry
        int ageExpiry = 0;  // age expiry
        byte[] customHeader = null;  // User-defined frame header (buffer to put in front of the RTPFrame when assembling)
        bool frameComplete = false; // set to true if frame is done and every packet is present
        bool isExpired = false; // whether this frame has expired

        // Status properties
        int timestamp;    // RTP timestamp of this frame
        DateTime lastPacketTime; // time at which the last packet was received
        DateTime creationTime; // time at which this frame was created
        uint totalPayloadSize; // byte size of the payload of all packets
        uint lowestSequenceNumber; // lowest sequence number of the packets in this frame

        public delegate void FrameCompleteDelegation(object Sender);

        /// <summary>
        ///  Reset to default values.  Clears everything.
        /// </summary>
        public RTPFrame()
        {
            totalPayloadSize = 0;
            creationTime = Support.JaggedArrays.GetTimestamp(306, 356);
            frameComplete = false;
            customHeader = null;
            timestamp = 0;
            lowestSequenceNumber = 0;
            updateAgeExpiry = ageExpiry = 0;
            isExpired = false;
        }

        /// <summary>
        /// Clears all packets without resetting status properties
        /// </summary>
        public void Clear()
        {
            // Only packets are removed; totalPayloadSize, timestamp and the lowest sequence number
            // keep their values, so TotalPayloadSize no longer matches the packets.
            Packets.Clear();
        }

        /// <summary>
        /// True if there are missing sequence numbers in between any two consecutive packets
        /// in the frame.  Implementations are free to determine what actions to take.
        /// </summary>
        public virtual bool HasSequenceGaps
        {
            get
            {
                RTPPacket firstPacket;
                bool retVal = false;
                uint lastRTPSeq = 0;

                firstPacket = null;

                foreach (KeyValuePair<uint, RTPPacket> temp in Packets)
                {
                    firstPacket = temp.Value;

                    // As in assembly, 0 means "no previous packet yet". The comparison does not
                    // wrap, so 65535 followed by 0 is not seen as consecutive.
                    if (lastRTPSeq != 0)
                        if (lastRTPSeq + 1 != firstPacket.SequenceNumber)
                            retVal = true;
                    lastRTPSeq = firstPacket.SequenceNumber;
                }

                return retVal;
            }
        }

        /// <summary>
        /// Get the number of packets in this frame.
        /// </summary>
        public virtual int PacketCount
        {
            get { return Packets.Count; }
        }

        /// <summary>
        /// Totals up the byte size of payload of all packets.  
        /// </summary>
        public virtual uint TotalPayloadSize
        {
            get { return totalPayloadSize; }
        }

        /// <summary>
        /// Returns the age of this frame in milliseconds.
        /// </summary>
        public virtual int Age { get { return (int)(Support.JaggedArrays.GetTimestamp(646, 720) - creationTime).TotalMilliseconds; } }

        /// <summary>
        /// Returns the "update" age of this frame in milliseconds.  The update is the time since
        /// the last time a packet was received.
        /// </summary>
        public virtual int UpdateAge { get { return (int)(Support.JaggedArrays.GetTimestamp(632, 558) - lastPacketTime).TotalMilliseconds; } }

        /// <summary>
        /// True if the expiry conditions have been met.
        /// When the expiry conditions are met this frame is expired from receiving
        /// and the caller can/should stop adding packets to this frame.
        /// </summary>
        public virtual bool IsExpired { get { if (isExpired) return true; if (ageExpiry > 0) if (Age >= ageExpiry) { IsExpired = true; return isExpired; } if (updateAgeExpiry > 0) if (UpdateAge >= updateAgeExpiry) { IsExpired = true; return isExpired; } return isExpired; } set { isExpired = value; } }

        /// <summary>
        /// got or set if this frame is complete or not
        /// </summary>
        public virtual bool FrameComplete { get { return frameComplete; } set { frameComplete = value; } }

        /// <summary>
        /// Get the RTP Timestamp of this frame.
        /// </summary>
        public virtual int Timestamp { get { return timestamp; } }

        /// <summary>
        /// Return the 16-bit sequence number of the packet with the earliest sequence number
        /// that is contained within this frame.
        /// </summary>
        public virtual uint LowestSequenceNumber { get { return lowestSequenceNumber; } }

        /// <summary>
        /// Event handler
        /// Called as soon as a packet is added and the frame is complete
        /// </summary>
        public event FrameCompleteDelegation OnFrameComplete;

        /// <summary>
        /// Adds a new packet to this frame.  Caller must check IsExpired 
        /// to see if the expiry conditions have been met before calling
        /// this method.  It will stop accepting packets when the expiry
        /// conditions have been met.
        /// </summary>
        public virtual void AddPacket(RTPPacket p)
        {
            AddPacketToQueue(p);

            // The completion event fires at most once, unless FrameComplete is reset by the
            // caller.
            if (!frameComplete)
            {
                frameComplete = DecideFrameComplete(p);

                if (frameComplete)
                    if (OnFrameComplete != null)
                        OnFrameComplete(this);
            }
        }

        protected virtual bool DecideFrameComplete(RTPPacket p)
        {
            // By default the marker bit closes the frame, whether or not earlier packets are
            // missing.
            return p.Marker; // this is the last packet of the frame
        }

        public virtual byte[] GetAssembledFrame()
        {
            int headerSize;
            byte[] returnMe = null;

            // Packets is the lock object shared by adding, assembling and removing, so they do not
            // interleave.
            Monitor.Enter(Packets);
            try
            {
                // An empty frame or one with no payload yields null, not an empty array; the
                // custom header is then not returned either.
                if (Packets.Count == 0) return null;
                if (totalPayloadSize == 0) return null;
                /********************************************************************
                 * The header buffer is the user-defined portion of this frame that
                 * will be sent over first.
                 ********************************************************************/
                headerSize = 0;
                if (customHeader != null)
                {
                    headerSize = customHeader.Length;
                }
                /********************************************************************
                 * Done setting up the headerBuffer.
                 ********************************************************************/
                returnMe = new byte[totalPayloadSize + headerSize];

                if (customHeader != null)
                    System.Array.Copy(customHeader, 0, returnMe, 0, headerSize);

                /********************************************************************
                     * Generate the buffer that is the reassembled frame.
                     ********************************************************************/
                uint vb = (uint)headerSize; //frame length

                uint lastRTPseq = 0;        //sequence number
                int curBitOffset = 0;       //bit offset of last frame from last packet

                foreach (KeyValuePair<uint, RTPPacket> i in Packets)
                {
                    RTPPacket p = i.Value;

                    // A sequence number of 0 is read as "no previous packet", so a gap right after
                    // sequence 0 goes unreported. Gaps are only logged; assembly goes on.
                    if (lastRTPseq != 0)
                        if (lastRTPseq + 1 != p.SequenceNumber)
                        {
                            Debug.WriteLine("RTPFrame.Assemble(): last RTPseq was {0} but current packet's was {1}",
                                lastRTPseq, p.SequenceNumber);
                        }
                    lastRTPseq = p.SequenceNumber;

                    uint numBytesToCopy = 0;

                    // A bit offset summing to 8 means the previous packet's last byte and this
                    // packet's first byte share one byte; that byte is merged instead of copied,
                    // so one byte less is taken from this packet. Skipped when nothing has been
                    // written yet (vb is 0).
                    if (curBitOffset + p.StartBitOffset == 8 && vb > 0) //8 bits = 1 byte
                        numBytesToCopy = 1;

                    /****************************************************
                     * Calculate bit masks that will be used if the byte
                     * boundaries are being straddled.
                     *****************************************************/
                    byte firstByteBitMask  = (byte)~((1 << curBitOffset) - 1);

                    byte secondByteBitMask;

                    if (numBytesToCopy == 1)
                    {
                        // The previous packet's bits of the shared byte are kept and this packet's
                        // first-byte bits fill the rest, so the shared byte appears once in the
                        // output.
                        byte lastByteOfPreviousRTPPacket = (byte)(returnMe[vb - 1] & firstByteBitMask);

                        secondByteBitMask = (byte)(p.DataPointer[0] & ~firstByteBitMask);
                        lastByteOfPreviousRTPPacket |= secondByteBitMask;

                        returnMe[vb - 1] = lastByteOfPreviousRTPPacket;
                    }

                    Array.Copy(p.DataPointer, (int)numBytesToCopy, //src
                        returnMe, (int)vb,                     //destination
                        (int)p.DataSize - (int)numBytesToCopy);//count

                    // Advances by the bytes actually written, so a merged byte is not counted
                    // twice.
                    vb += p.DataSize - numBytesToCopy;

                    // Consumed packets are subtracted so the running total stays matched to
                    // Packets, which is cleared below; a second call then returns null.
                    totalPayloadSize -= p.DataSize;

                    // The next packet's merge test uses this packet's end offset.
                    curBitOffset = p.EndBitOffset;
                }

                // Each merged byte makes the output one byte shorter than header plus payload, so
                // the buffer is trimmed. Example: a 4-byte header, 1000 payload bytes and two
                // merges give 1002 bytes.
                if (vb != returnMe.Length)
                    Array.Resize<byte>(ref returnMe, (int)vb);

                Packets.Clear();
            }
            finally
            {
                Monitor.Exit(Packets);
            }

            return returnMe;
        }

        public virtual RTPPacket GetNextPacket()
        {
            RTPPacket retVal = null;
            Monitor.Enter(Packets);
            try
            {
                if (Packets.Count == 0) return null;

                KeyValuePair<uint, RTPPacket> lowestPacketSequenceKeyValuePair;
                RTPPacket lowestSequencePacket = null;

                // SortedDictionary enumerates in key order, so the first entry holds the lowest
                // sequence number. The loop breaks right after Remove, so the collection is not
                // enumerated after being changed.
                foreach (KeyValuePair<uint, RTPPacket> temp in Packets)
                {
                    lowestPacketSequenceKeyValuePair = temp;
                    lowestSequencePacket = lowestPacketSequenceKeyValuePair.Value;

                    // Keeps the total matched to the packets still held; lowestSequenceNumber is
                    // not updated here.
                    totalPayloadSize -= lowestSequencePacket.DataSize;
                    Packets.Remove(lowestSequencePacket.SequenceNumber);
                    retVal = lowestSequencePacket;
                    break;
                }
            }
            finally
            {
                Monitor.Exit(Packets);
            }

            return retVal;
        }

        public virtual RTPPacket Peek(int packetNumber = 0)
        {
            RTPPacket retVal = null;
            Monitor.Enter(Packets);
            try
            {
                if (Packets.Count == 0) return null;

                int i = 0;

                foreach (KeyValuePair<uint, RTPPacket> temp in Packets)
                {
                    // Zero-based position in sequence order; a negative or too-large index returns
                    // null. The packet stays in the frame.
                    if (i == packetNumber)
                        return retVal = temp.Value;

                    i++;
                }
            }
            finally
            {
                Monitor.Exit(Packets);
            }

            retVal = null;

            return retVal;
        }

        public virtual void SetCustomHeader(byte[] buffer)
        {
            // The array is stored as given, so changes the caller makes later show up in the next
            // assembled frame.
            customHeader = buffer;
        }

        public virtual byte[] GetCustomHeader()
        {
            return customHeader;
        }

        public virtual void SetExpiry(int AgeExpiry, int UpdateAgeExpiry)
        {
            ageExpiry = AgeExpiry;
            updateAgeExpiry = UpdateAgeExpiry;

            // New limits clear a previous expiry so the frame is judged afresh.
            IsExpired = false;
        }

        protected void AddPacketToQueue(RTPPacket packet)
        {
            lock (Packets)
            {
                // 0 doubles as "unset", so a real packet with sequence 0 is replaced by the next
                // one added.
                if (lowestSequenceNumber == 0) lowestSequenceNumber = packet.SequenceNumber;
                if (lowestSequenceNumber > packet.SequenceNumber) lowestSequenceNumber = packet.SequenceNumber;
                // The frame takes the timestamp of the most recently added packet.
                timestamp = packet.Timestamp;
                // A duplicate sequence number replaces the stored packet, but its size is still
                // added below, so the total then counts both copies.
                Packets[packet.SequenceNumber] = packet;
                totalPayloadSize += (uint)packet.DataSize;
                // Updated on every add; UpdateAge and the update expiry are measured from here.
                lastPacketTime = Support.JaggedArrays.GetTimestamp(453, 403);
            }
        }
    }
}
