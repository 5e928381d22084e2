/*
 * Parses and writes a chunk offset table of 32-bit entries kept in a growable list. A writer can
 * create the box with the version-only constructor and fill in the offsets afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;

namespace GarriTor.Container.MP4
{
    public class ChunkOffsetBox : FullBox
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<uint> chunkOffsets;

        public ChunkOffsetBox(Box box)
            : base(box)
        {
            ChunkOffsets = new List<uint>();
            ReadDebugData();
            uint entryCount = streamReader.ReadUnsignedInt32();
            for (uint i = 0; i < entryCount; i++)
            {
                ChunkOffsets.Add(streamReader.ReadUnsignedInt32());
            }

            VerifyDebugData();
        }

        /// <summary>
        /// Starts with an empty list, and entries are added through ChunkOffsets before writing.
        /// </summary>
        public ChunkOffsetBox(byte version)
            : base(BoxType.stco, version, 0)
        {
            ChunkOffsets = new List<uint>();
        }

        public override long ContentSize
        {
            // Four bytes for the count plus four per entry, matching what WriteBox emits, so three
            // offsets give 16.
            get => 4 /*EntryCount field*/ + ChunkOffsets.Count * 4 /*length of the table*/;
        }

        public List<uint> ChunkOffsets
        {
            get { return chunkOffsets; }
            set { chunkOffsets = value; }
        }

        protected override void WriteBox()
        {
            base.WriteBox();
            streamWriter.WriteUnsignedInt32((uint)ChunkOffsets.LongCount());
            // An empty table writes only the zero count.
            if (ChunkOffsets.Any())
            {
                streamWriter.WriteUnsignedInt32Buffer(ChunkOffsets.ToArray());
            }
        }

        /// <summary>
        /// The chunk value is used directly as a list index, so it is zero-based here.
        /// </summary>
        public uint GetOffset(uint chunk)
        {
            if (ChunkOffsets.Count < chunk)
            {
                throw new Exception(exceptionLocalizer.GetTextByID(47132));
            }

            return ChunkOffsets[(int)chunk];
        }
    }
}
