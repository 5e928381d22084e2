/*
 * Records a track's id, offset and length with its header tables, start and end channel info, and
 * read and write grid copiers. The copy constructor builds new instances of each nested object
 * through their own copy constructors. A nested BitCursor type holds the stream, reader, writer,
 * buffer and position fields for bit-level access.
 */
using System;
using System.IO;
namespace Codec
{
    internal sealed class TrackEntry
    {
        internal int Id, Offset, Length;
        internal BlockTables Header;
        internal ChannelInfo Start, End;
        internal GridCopier ReadTable, WriteTable;
        public TrackEntry(int id, int offset, int length, BlockTables header, ChannelInfo start, ChannelInfo end, GridCopier readTable, GridCopier writeTable)
        {
            this.Length = length;
            Id = id;
            Offset = offset;
            Header = header;
            Start = start;
            End = end;
            ReadTable = readTable;
            WriteTable = writeTable;
        }
        /// <summary>
        /// Length is never assigned here, so it keeps the int default of 0.
        /// </summary>
        public TrackEntry(int id, int offset, BlockTables header, ChannelInfo start, ChannelInfo end, GridCopier readTable, GridCopier writeTable)
        {
            Id = id;
            Offset = offset;
            Header = header;
            Start = start;
            End = end;
            ReadTable = readTable;
            WriteTable = writeTable;
        }
        /// <summary>
        /// Id, Offset and Length are copied as values. Every object field is rebuilt by its own
        /// copy constructor, so a null field in other throws or fails inside that constructor.
        /// </summary>
        public TrackEntry(TrackEntry other)
            : this(other.Id, other.Offset, other.Length, new BlockTables(other.Header), new ChannelInfo(other.Start), new ChannelInfo(other.End), new GridCopier(other.ReadTable), new GridCopier(other.WriteTable))
        {
        }
        internal sealed class BitCursor
        {
            internal int Position;
            internal Stream Stream;
            internal BinaryReader Reader;
            internal BinaryWriter Writer;
            internal int BitCount;
            internal bool IsDirty;
            internal byte[] Buffer;
            internal int BufferSize;
            internal int Cursor;
            internal bool IsEndOfStream;
            /// <summary>
            /// Sets nothing, so every field keeps its default (null, 0 or false) until a caller
            /// fills it.
            /// </summary>
            internal BitCursor()
            {
            }
        }
    }
}
