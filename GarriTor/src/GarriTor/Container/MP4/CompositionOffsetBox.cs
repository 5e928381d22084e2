/*
 * Reads, builds and writes a run-length table that maps samples to signed composition offsets,
 * where each entry says that SampleCount consecutive samples share one SampleOffset. Versions 0
 * and 1 share an 8-byte entry layout and differ only in whether the offset field is read as
 * unsigned and reinterpreted or read as signed. Any other version throws on both reading and
 * writing. When building, AddSample appends offsets one sample at a time and merges equal
 * neighbours into runs. GetCompositionOffset walks the runs cumulatively to find the one covering
 * a sample.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;

namespace GarriTor.Container.MP4
{
    public class CompositionOffsetBox : FullBox
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly MediaHeaderBox writing_mediaHeader;

        public List<CompositionOffsetEntry> CompositionOffsetEntries;

        public CompositionOffsetBox(Box box)
            : base(box)
        {
            CompositionOffsetEntries = new List<CompositionOffsetEntry>();
            uint entryCount = streamReader.ReadUnsignedInt32();
            if (Version == 0)
            {
                for (int i = 0; i < entryCount; i++)
                {
                    var entry = new CompositionOffsetEntry
                    {
                        SampleCount = streamReader.ReadUnsignedInt32(),
                        SampleOffset = (int)streamReader.ReadUnsignedInt32() //may be negative values ...
                    };
                    CompositionOffsetEntries.Add(entry);
                }
            }
            else if (Version == 1)
            {
                for (int i = 0; i < entryCount; i++)
                {
                    var entry = new CompositionOffsetEntry
                    {
                        SampleCount = streamReader.ReadUnsignedInt32(),
                        SampleOffset = streamReader.ReadInt32()
                    };
                    CompositionOffsetEntries.Add(entry);
                }
            }
            else
            {
                throw new NotSupportedException(exceptionLocalizer.GetTextByID(47186));
            }
        }

        /// <summary>
        /// Starts with an empty table for building with AddSample, and keeps the given media header
        /// in writing_mediaHeader.
        /// </summary>
        public CompositionOffsetBox(byte Version, MediaHeaderBox mediaHeader)
            : base(BoxType.ctts, Version, 0)
        {
            CompositionOffsetEntries = new List<CompositionOffsetEntry>();

            writing_mediaHeader = mediaHeader;
        }

        public override long ContentSize
        {
            get
            {
                long dataSize = 4; //EntryCount

                if (Version == 0)
                {
                    // Each entry is a 4-byte count plus a 4-byte offset in either version, so
                    // three entries give 4 + 24 = 28.
                    dataSize += CompositionOffsetEntries.Count * 8;
                }
                else
                {
                    dataSize += CompositionOffsetEntries.Count * 8;
                }

                return dataSize;
            }
        }

        protected override void WriteBox()
        {
            base.WriteBox();
            streamWriter.WriteUnsignedInt32((uint)CompositionOffsetEntries.LongCount());
            if (Version == 0)
            {
                foreach (var compEntry in CompositionOffsetEntries)
                {
                    streamWriter.WriteUnsignedInt32(compEntry.SampleCount);
                    // The unchecked cast writes a negative offset back as its two's-complement
                    // bits, mirroring the read.
                    streamWriter.WriteUnsignedInt32(unchecked((uint)compEntry.SampleOffset));
                }
            }
            else if (Version == 1)
            {
                foreach (var compEntry in CompositionOffsetEntries)
                {
                    streamWriter.WriteUnsignedInt32(compEntry.SampleCount);
                    streamWriter.WriteInt32(compEntry.SampleOffset);
                }
            }
            else
            {
                throw new NotSupportedException(exceptionLocalizer.GetTextByID(47186));
            }
        }

        /// <summary>
        /// Adds up entry counts in order until the running total reaches sampleNumber. With entries
        /// (2, 10) and (3, 20), sample 2 gives 10 and sample 3 gives 20. A number past the last run
        /// returns 0, and so does an empty table.
        /// </summary>
        public int GetCompositionOffset(ulong sampleNumber)
        {
            ulong sampleCounter = 0;
            for (int i = 0; i < CompositionOffsetEntries.Count; i++)
            {
                var entry = CompositionOffsetEntries[i];
                sampleCounter += entry.SampleCount;
                if (sampleCounter >= sampleNumber)
                {
                    return entry.SampleOffset;
                }
            }
            return 0;
        }
        /// <summary>
        /// Extends the last run when the new offset equals its offset, and otherwise opens a new
        /// run, so deltas 5, 5, 7 leave (2, 5) and (1, 7).
        /// </summary>
        public void AddSample(int delta)
        {
            if (CompositionOffsetEntries.Count == 0)
            {
                CompositionOffsetEntries.Add(new CompositionOffsetEntry(1, delta));
                return;
            }
            var lastEntry = CompositionOffsetEntries.Last();
            if (lastEntry.SampleOffset == delta)
            {
                // Entries are reference objects, so this updates the entry held in the list.
                lastEntry.SampleCount++;
                return;
            }
            CompositionOffsetEntries.Add(new CompositionOffsetEntry(1, delta));
        }
    }

    public class CompositionOffsetEntry
    {
        public uint SampleCount;

        public int SampleOffset;

        public CompositionOffsetEntry()
        {
        }

        public CompositionOffsetEntry(uint sampleCount, int sampleOffset)
        {
            SampleCount = sampleCount;
            SampleOffset = sampleOffset;
        }
    }
}
