/*
 * Parses, sizes and writes a list of adjustment entries. Each entry holds a duration and a media
 * time, which are 64-bit when Version is 1 and 32-bit otherwise, followed by two 16-bit rate
 * parts. The reading constructor fills the private Entries list and EntryCount. WriteBox walks
 * EntryCount items of that list, so EntryCount and the list have to be kept in step whenever
 * either is changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Diagnostics;

namespace GarriTor.Container.MP4
{
    public class TrackFragmentMediaAdjustmentBox : FullBox
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly List<TrackFragmentMediaAdjustmentEntry> Entries;
        public uint EntryCount;

        public TrackFragmentMediaAdjustmentBox()
            : base(BoxType.tfma, 0, 0)
        { Entries = new List<TrackFragmentMediaAdjustmentEntry>(); }

        public TrackFragmentMediaAdjustmentBox(byte Version, uint Flags)
            : base(BoxType.tfma, Version, Flags)
        { Entries = new List<TrackFragmentMediaAdjustmentEntry>(); }

        public TrackFragmentMediaAdjustmentBox(Box box)
            : base(box)
        {
            Entries = new List<TrackFragmentMediaAdjustmentEntry>();
            ReadDebugData();
            EntryCount = streamReader.ReadUnsignedInt32();
            // An EntryCount of 0 leaves the list empty and reads nothing more after the count.
            for (uint i = 0; i < EntryCount; i++)
            {
                TrackFragmentMediaAdjustmentEntry entry = new TrackFragmentMediaAdjustmentEntry();
                // Version 1 reads an unsigned 64-bit duration and a signed 64-bit time. Any other
                // version reads 32-bit values, which are widened into the same fields.
                if (Version == 1)
                {
                    entry.SegmentDuration = streamReader.ReadUnsignedInt64();
                    entry.MediaTime = streamReader.ReadInt64();
                }
                else
                {
                    entry.SegmentDuration = streamReader.ReadUnsignedInt32();
                    entry.MediaTime = streamReader.ReadInt32();
                }
                entry.mediaRateInteger = streamReader.ReadShort();
                entry.MediaRateFraction = streamReader.ReadShort();
                Entries.Add(entry);
            }
            VerifyDebugData();
        }

        public override long ContentSize
        {
            get
            {
                long size = 4; //EntryCount
                if (Version == 1)
                {
                    // Version 1 entries take 8 + 8 + 2 + 2 = 20 bytes; otherwise an entry takes 4
                    // + 4 + 2 + 2 = 12 bytes. For example, three version 0 entries give 4 + 36 =
                    // 40 bytes.
                    size += Entries.Count * 20;
                }
                else
                {
                    size += Entries.Count * 12;
                }
                return size;
            }
        }

        protected override void WriteBox()
        {
            base.WriteBox();
            streamWriter.WriteUnsignedInt32(EntryCount);

            for (uint i = 0; i < EntryCount; i++)
            {
                TrackFragmentMediaAdjustmentEntry entry = Entries[(int)i];
                if (Version == 1)
                {
                    streamWriter.WriteUnsignedInt64(entry.SegmentDuration);
                    streamWriter.WriteInt64(entry.MediaTime);
                }
                else
                {
                    // For version 0 both values are cast down to 32 bits, so anything beyond that
                    // range loses its high bits.
                    streamWriter.WriteUnsignedInt32((uint)entry.SegmentDuration);
                    streamWriter.WriteInt32((int)entry.MediaTime);
                }
                streamWriter.WriteShort(entry.mediaRateInteger);
                streamWriter.WriteShort(entry.MediaRateFraction);
            }
        }
    }

    /// <summary>
    /// One parsed entry. MediaTime is signed and SegmentDuration is unsigned, matching the way each
    /// is read.
    /// </summary>
    public class TrackFragmentMediaAdjustmentEntry
    {
        public short MediaRateFraction;
        public short mediaRateInteger;
        public long MediaTime;
        public ulong SegmentDuration;
    }
}
