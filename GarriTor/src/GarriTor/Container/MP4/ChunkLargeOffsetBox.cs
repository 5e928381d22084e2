/*
 * Parses and writes a chunk offset table whose entries are 64-bit. Before allocating the array, it
 * checks the stored entry count against the bytes left in the box.
 */
using System;

namespace GarriTor.Container.MP4
{
    public class ChunkLargeOffsetBox : FullBox
    {
        public ulong[] ChunkOffsets;

        public ChunkLargeOffsetBox(Box box)
            : base(box)
        {
            ReadDebugData();
            uint entryCount = streamReader.ReadUnsignedInt32();
            // These are the bytes left for the offset table once the entry count has been read.
            long remainingBytes = (long)(SizeExcludingHeader - LocalReaderBytesRead);
            // Widening to long keeps the product exact: a count of 600,000,000 times 8 is 4.8
            // billion, which is past the uint range.
            if ((long)entryCount * 8 > remainingBytes)
            {
                throw new ContentConsistencyException();
            }
            ChunkOffsets = new ulong[entryCount];
            for (uint i = 0; i < entryCount; i++)
            {
                ChunkOffsets[i] = streamReader.ReadUnsignedInt64();
            }
            VerifyDebugData();
        }

        public override long ContentSize
        {
            get => 4 /*EntryCount field*/ + ChunkOffsets.Length * 8 /*length of the entry offset array*/;
        }

        public ulong GetOffset(ulong chunk)
        {
            if (ChunkOffsets.Length<(long)chunk)
            {
                throw new Exception(exceptionLocalizer.GetTextByID(47132));
            }

            return ChunkOffsets[chunk];
        }

        protected override void WriteBox()
        {
            base.WriteBox();
            streamWriter.WriteUnsignedInt32((uint)ChunkOffsets.Length);
            streamWriter.WriteUnsignedInt64Buffer(ChunkOffsets);
        }
    }
}
