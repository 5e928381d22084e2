/*
 * Parses the body of an AVI index chunk, either a super index or a standard index, from a reader
 * positioned just past the chunk header that descriptorElement describes. It first reads a fixed
 * 24-byte header. For a super index it then reads every entry and follows each entry's offset to
 * parse a child standard index recursively, restoring the stream position afterwards. For a chunk
 * index it reads field or standard entries and turns their relative offsets into stream positions
 * by adding the base offset. Entries end up in IndexEntries and child indexes in ChildIndices.
 */
namespace GarriTor.Container.AVI
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Runtime.CompilerServices;

    internal class AviStandardIndexBase : RiffElement
    {
        #region Fields

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private ushort wLongsPerEntry;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private StandardSubIndexType bIndexSubType;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private StandardIndexType bIndexType;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private uint nEntriesInUse;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private RiffFourCc dwChunkId;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ulong qwBaseOffset;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IList<IAviIndexEntry> indexEntries;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private IList<AviStandardIndexBase> childIndices;

        #endregion Fields

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AviStandardIndexBase(BinaryReader reader, RiffElement descriptorElement)
            : base(descriptorElement)
        {
            // Both lists are created before anything is read so the loops below can append to
            // them; IndexEntries has no setter, so this is the only list it will ever return.
            this.indexEntries = new List<IAviIndexEntry>();
            this.childIndices = new List<AviStandardIndexBase>();

            // The header begins with a 2-byte count, a 1-byte subtype, a 1-byte type, a 4-byte
            // entry count and a 4-byte FourCC, which is 12 bytes in all.
            this.WLongsPerEntry = reader.ReadUInt16();
            this.BIndexSubType = (StandardSubIndexType)reader.ReadByte();
            this.BIndexType = (StandardIndexType)reader.ReadByte();
            this.NEntriesInUse = reader.ReadUInt32();
            this.DwChunkId = RiffFourCc.CreateAndRead(reader);

            // This parses as (BIndexType == IndexOfIndexes) == false, so it matches every type
            // except a super index. That case reads an 8-byte base offset plus 4 more bytes, and
            // the super-index branch skips 12 bytes. Both paths therefore consume 12 bytes, and
            // the entry table starts at the same place.
            if (this.BIndexType == StandardIndexType.IndexOfIndexes == false)
            {
                this.QwBaseOffset = reader.ReadUInt64();
                reader.ReadUInt32();
            }
            else
            {
                reader.ReadUInt32();
                reader.ReadUInt32();
                reader.ReadUInt32();
            }

            // Every entry is taken to need at least 8 bytes, so a count above remaining/8 cannot
            // fit. For example, with 100 bytes left at most 12 entries pass, and an NEntriesInUse
            // of 13 throws before any entry is read.
            if ((this.BIndexType == StandardIndexType.IndexOfIndexes || this.BIndexType == StandardIndexType.IndexOfChunks)
                && this.NEntriesInUse > (reader.BaseStream.Length - reader.BaseStream.Position) / 8)
            {
                throw new InvalidDataException("The index entry count exceeds the remaining stream length.");
            }

            // Any other index type leaves both lists empty.
            switch (this.BIndexType)
            {
                case StandardIndexType.IndexOfIndexes:
                    // The whole entry table is read before any seeking, because following a child
                    // offset moves the reader away from the table.
                    for (int i = 0; i < this.NEntriesInUse; i++)
                    {
                        var superIndexEntry = new AviSuperIndexEntry(reader);
                        this.IndexEntries.Add(superIndexEntry);
                    }
                    {
                        // The saved position is just past this index's entry table and is restored
                        // at the end, so the caller continues reading from there rather than from
                        // the last child.
                        var currentPos = reader.BaseStream.Position;
                        foreach (var indexEntry in this.IndexEntries)
                        {
                            // QwOffset is used as an absolute stream position of the child chunk's
                            // header.
                            reader.BaseStream.Position = ((AviSuperIndexEntry)indexEntry).QwOffset;
                            // Reading the child's header leaves the stream at the start of the
                            // child's body.
                            var headerRiffElement = new RiffElement(reader);
                            var childDataPos = reader.BaseStream.Position;
                            // Skipping 3 bytes (the 2-byte count and the subtype byte) puts the
                            // reader on the child's type byte. Rewinding afterwards lets the child
                            // constructor read its header from the first byte.
                            reader.BaseStream.Seek(3, SeekOrigin.Current);
                            var childIndexType = (StandardIndexType)reader.ReadByte();
                            reader.BaseStream.Position = childDataPos;
                            // Rejecting a nested super index keeps the recursion one level deep.
                            // It also stops an entry that points back at this index, or at another
                            // super index, from recursing without end.
                            if (childIndexType == StandardIndexType.IndexOfIndexes)
                            {
                                throw new InvalidDataException("A super index entry must refer to a standard index.");
                            }
                            // The child reads its own entries and leaves the stream wherever it
                            // finishes, which is why the position is restored once all children
                            // are parsed.
                            var childIndex = new AviStandardIndexBase(reader, headerRiffElement);
                            // Children are added in entry order, so ChildIndices[i] belongs to
                            // IndexEntries[i].
                            this.ChildIndices.Add(childIndex);
                        }
                        reader.BaseStream.Position = currentPos;
                    }
                    break;
                case StandardIndexType.IndexOfChunks:
                    // Two-field entries are 12 bytes and carry two offsets. Every other subtype is
                    // read as an 8-byte standard entry.
                    if (this.BIndexSubType == StandardSubIndexType.Index2Field)
                    {
                        for (int i = 0; i < this.NEntriesInUse; i++)
                        {
                            var fieldIndexEntry = new AviFieldIndexEntry(reader);
                            // Both field offsets are relative to the base offset, as for standard entries.
                            fieldIndexEntry.DwOffset += (long)this.QwBaseOffset;
                            fieldIndexEntry.DwOffsetField2 += (long)this.QwBaseOffset;
                            this.IndexEntries.Add(fieldIndexEntry);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < this.NEntriesInUse; i++)
                        {
                            var chunkIndexEntry = new AviStandardIndexEntry(reader);
                            // For example, a QwBaseOffset of 1,000,000 and a raw entry offset of
                            // 4,096 give a stored DwOffset of 1,004,096.
                            chunkIndexEntry.DwOffset += (long)this.QwBaseOffset;
                            this.IndexEntries.Add(chunkIndexEntry);
                        }
                    }
                    break;
            }
        }

        #endregion Constructors

        #region Properties

        public ushort WLongsPerEntry
        {
            [ MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.wLongsPerEntry; }
            [ MethodImpl(MethodImplOptions.NoInlining)]
            set { this.wLongsPerEntry = value; }
        }

        public StandardSubIndexType BIndexSubType
        {
            [ MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.bIndexSubType; }
            [ MethodImpl(MethodImplOptions.NoInlining)]
            set { this.bIndexSubType = value; }
        }

        public StandardIndexType BIndexType
        {
            [ MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.bIndexType; }
            [ MethodImpl(MethodImplOptions.NoInlining)]
            set { this.bIndexType = value; }
        }

        public uint NEntriesInUse
        {
            [ MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.nEntriesInUse; }
            [ MethodImpl(MethodImplOptions.NoInlining)]
            set { this.nEntriesInUse = value; }
        }

        public RiffFourCc DwChunkId
        {
            [ MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.dwChunkId; }
            [ MethodImpl(MethodImplOptions.NoInlining)]
            set { this.dwChunkId = value; }
        }

        public ulong QwBaseOffset
        {
            [ MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.qwBaseOffset; }
            [ MethodImpl(MethodImplOptions.NoInlining)]
            set { this.qwBaseOffset = value; }
        }

        /// <summary>
        /// For a super index this list holds AviSuperIndexEntry items. For a chunk index it holds
        /// AviFieldIndexEntry or AviStandardIndexEntry items, depending on the subtype.
        /// </summary>
        public IList<IAviIndexEntry> IndexEntries
        {
            [ MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.indexEntries; }
        }

        /// <summary>
        /// Filled only when this is a super index. It stays empty for chunk indexes and for any
        /// other index type.
        /// </summary>
        public IList<AviStandardIndexBase> ChildIndices
        {
            [ MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.childIndices; }
            [ MethodImpl(MethodImplOptions.NoInlining)]
            set { this.childIndices = value; }
        }

        #endregion Properties
    }
}
