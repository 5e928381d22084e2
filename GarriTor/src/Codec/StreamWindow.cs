/*
 * Queues encoded blocks and cuts them into pages made of a 27-byte header, a segment table and
 * body bytes. WriteBlock appends each block's bytes to ByteBuffer and records one table entry per
 * 255-byte segment in Indices, with a position per entry in Positions. PackHeader decides when a
 * page is due and calls PackPacket, which fills ScratchBytes and hands header and body to a
 * Checksum. PendingBytes counts body bytes already handed out; the next WriteBlock drops them from
 * the front of ByteBuffer. FlagCount records whether a page has been produced yet, and Cursor
 * numbers pages.
 */
using System;

namespace Codec
{
    internal sealed class StreamWindow
    {
        internal byte[] ByteBuffer;

        internal int ByteBufferSize;

        internal int WritePosition;

        /// <summary>
        /// Bytes at the front of ByteBuffer that earlier pages already used but that have not yet
        /// been compacted away.
        /// </summary>
        internal int PendingBytes;

        /// <summary>
        /// Low 8 bits hold a segment length from 0 to 255. Bit 256 marks the first segment of a
        /// block.
        /// </summary>
        internal int[] Indices;

        /// <summary>
        /// Block Index for each segment. Segments that do not end a block repeat the previous
        /// block's LastValue.
        /// </summary>
        internal long[] Positions;

        internal int IndexCapacity;

        internal int IndexCount;

        internal int SampleCount;

        internal int PacketCount;

        /// <summary>
        /// 282 bytes is the 27-byte header plus at most 255 table entries.
        /// </summary>
        internal byte[] ScratchBytes;

        internal int ScratchOffset;

        internal int FlagBits;

        internal int FlagCount;

        internal int Seed;

        internal int Cursor;

        internal long TotalIndices;

        internal long LastValue;

        public int MaxValue = 255;

        /// <summary>
        /// Only ScratchBytes is allocated here. The buffers that WriteBlock uses are created by the
        /// seeded constructor.
        /// </summary>
        public StreamWindow()
        {
            ScratchBytes = new byte[282];
        }

        public StreamWindow(int seed)
        {
            ScratchBytes = new byte[282];
            ByteBufferSize = 16384;
            ByteBuffer = new byte[ByteBufferSize];
            IndexCapacity = 1024;
            Indices = new int[IndexCapacity];
            Positions = new long[IndexCapacity];
            Seed = seed;
        }

        public int GetSeed()
        {
            int num = Seed;
            return num;
        }

        /// <summary>
        /// Grows when WritePosition+size reaches the capacity, adding size+1024. For example,
        /// capacity 16384, WritePosition 16000 and size 500 grow it to 17908.
        /// </summary>
        public void EnsureByteCapacity(int size)
        {
            if (ByteBufferSize <= WritePosition + size)
            {
                ByteBufferSize += size + 1024;
                byte[] grown = new byte[ByteBufferSize];
                Array.Copy(ByteBuffer, 0, grown, 0, ByteBuffer.Length);
                ByteBuffer = grown;
            }
        }

        public void EnsureIndexCapacity(int count)
        {
            if (IndexCapacity <= IndexCount + count)
            {
                IndexCapacity += count + 32;
                int[] indices = new int[IndexCapacity];
                Array.Copy(Indices, 0, indices, 0, Indices.Length);
                Indices = indices;
                long[] positions = new long[IndexCapacity];
                Array.Copy(Positions, 0, positions, 0, Positions.Length);
                Positions = positions;
            }
        }

        /// <summary>
        /// Offset is the block's byte length. A 600-byte block gives 3 segments (255, 255, 90). A
        /// 510-byte block also gives 3 (255, 255, 0): the zero entry marks that the block ends
        /// there.
        /// </summary>
        public bool WriteBlock(FrameInfo block)
        {
            int segments = block.Offset / 255 + 1;
            // Removes bytes already packed before appending, so ByteBuffer holds only unsent data
            // from index 0.
            if (PendingBytes > 0)
            {
                WritePosition -= PendingBytes;
                if (WritePosition > 0)
                {
                    Array.Copy(ByteBuffer, PendingBytes, ByteBuffer, 0, WritePosition);
                }
                PendingBytes = 0;
            }
            EnsureByteCapacity(block.Offset);
            EnsureIndexCapacity(segments);
            Array.Copy(block.Data, 0, ByteBuffer, WritePosition, block.Offset);
            WritePosition += block.Offset;
            int i;
            for (i = 0; i < segments - 1; i++)
            {
                Indices[IndexCount + i] = 255;
                Positions[IndexCount + i] = LastValue;
            }
            Indices[IndexCount + i] = block.Offset % 255;
            Positions[IndexCount + i] = LastValue = block.Index;
            // Flags the block's first entry, which PackPacket uses to detect a page starting
            // mid-block.
            Indices[IndexCount] |= 256;
            IndexCount += segments;
            TotalIndices++;
            // A positive Stride makes PackHeader flush and lets the last page carry flag 4.
            if (block.Stride > 0)
            {
                FlagBits = 1;
            }
            return true;
        }

        public bool PackPacket(Checksum page)
        {
            // A page takes at most 255 table entries. It returns false when nothing is queued.
            int segments = IndexCount > 255 ? 255 : IndexCount;
            if (segments == 0)
            {
                return false;
            }
            int count = 0;
            int bodyBytes = 0;
            int accumulated = 0;
            long position = Positions[0];
            // The first page holds exactly the first block, up to and including its first entry
            // under 255, with position 0. Later pages take entries until more than 4096 body bytes
            // are collected, and use the last entry's position.
            if (FlagCount == 0)
            {
                position = 0L;
                for (count = 0; count < segments; count++)
                {
                    if ((Indices[count] & 255) < 255)
                    {
                        count++;
                        break;
                    }
                }
            }
            else
            {
                for (count = 0; count < segments; count++)
                {
                    if (accumulated > 4096)
                    {
                        break;
                    }
                    accumulated += Indices[count] & 255;
                    position = Positions[count];
                }
            }
            // Bytes 0 to 3 come from the encoded helper string.
            Array.Copy(ArrayFactory.EncodeAscii(TypeBuilder.Ⴓ(1105746071, 2, typeof(CoderState), null)), ScratchBytes, 4);
            ScratchBytes[4] = 0;
            ScratchBytes[5] = 0;
            // Flag 1 means the page begins inside a block, flag 2 marks the first page, and flag 4
            // means the end is flagged and every queued entry fits on this page.
            if ((Indices[0] & 256) == 0)
            {
                ScratchBytes[5] |= 1;
            }
            if (FlagCount == 0)
            {
                ScratchBytes[5] |= 2;
            }
            if (FlagBits > 0 && IndexCount == count)
            {
                ScratchBytes[5] |= 4;
            }
            FlagCount = 1;
            // Position, seed and page counter are written little-endian into bytes 6 to 13, 14 to
            // 17 and 18 to 21.
            for (int i = 6; i < 14; i++)
            {
                ScratchBytes[i] = (byte)position;
                position >>= 8;
            }
            int seed = Seed;
            for (int i = 14; i < 18; i++)
            {
                ScratchBytes[i] = (byte)seed;
                seed >>= 8;
            }
            if (Cursor == -1)
            {
                Cursor = 0;
            }
            int sequence = Cursor++;
            for (int i = 18; i < 22; i++)
            {
                ScratchBytes[i] = (byte)sequence;
                sequence >>= 8;
            }
            // Bytes 22 to 25 are left zero, and byte 26 holds the entry count.
            ScratchBytes[22] = 0;
            ScratchBytes[23] = 0;
            ScratchBytes[24] = 0;
            ScratchBytes[25] = 0;
            ScratchBytes[26] = (byte)count;
            // Copies the table entries without bit 256 and sums them to get the body length.
            for (int i = 0; i < count; i++)
            {
                ScratchBytes[i + 27] = (byte)Indices[i];
                bodyBytes += ScratchBytes[i + 27] & 255;
            }
            page.Bytes = ScratchBytes;
            page.Length = ScratchOffset = count + 27;
            // Copies from PendingBytes to the end of the buffer. ExtraLength tells how many of
            // those bytes belong to this page.
            page.Extra = new byte[ByteBuffer.Length - PendingBytes];
            Array.Copy(ByteBuffer, PendingBytes, page.Extra, 0, ByteBuffer.Length - PendingBytes);
            page.ExtraLength = bodyBytes;
            // Drops the packed entries and shifts the remaining entries and positions to the
            // front.
            IndexCount -= count;
            Array.Copy(Indices, count, Indices, 0, IndexCount);
            Array.Copy(Positions, count, Positions, 0, IndexCount);
            PendingBytes += bodyBytes;
            page.Finish();
            return true;
        }

        /// <summary>
        /// Flushes when the end is flagged with entries queued, when unsent bytes exceed 4096, when
        /// entries reach MaxValue, or when no page has been produced yet.
        /// </summary>
        public bool PackHeader(Checksum page)
        {
            if ((FlagBits > 0 && IndexCount > 0)
                || WritePosition - PendingBytes > 4096
                || IndexCount >= MaxValue
                || (IndexCount > 0 && FlagCount <= 0))
            {
                return PackPacket(page);
            }
            return false;
        }

        /// <summary>
        /// Wraps a single uint in a reference type.
        /// </summary>
        internal sealed class UnsignedHolder
        {
            internal uint Value;

            internal UnsignedHolder()
            {
            }
        }

        internal sealed class HandlerHolder
        {
            internal GarriTor.Rtp.RtpReceiverRtcpPacketHandler Handler;

            internal HandlerHolder()
            {
            }
        }
    }
}
