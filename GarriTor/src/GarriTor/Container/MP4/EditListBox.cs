/*
 * Reads and writes an edit list: a counted table of entries, each with a segment duration, a media
 * time, and an integer and fractional media rate. Version 1 stores duration and time as 64-bit
 * values, while any other version uses 32-bit ones. The two 16-bit rate parts are the same in both
 * layouts.
 */
using System.Collections.Generic;
using System.Linq;

namespace GarriTor.Container.MP4
{
    public class EditListBox : FullBox
    {
        public List<EditListBoxEntry> EditListBoxEntries;

        public short MediaRateFraction;

        public short MediaRateInteger;

        public long MediaTime;

        public ulong SegmentDuration;

        public EditListBox(Box box)
            : base(box)
        {
            EditListBoxEntries = new List<EditListBoxEntry>();
            uint EntryCount = streamReader.ReadUnsignedInt32();
            for (uint i = 0; i < EntryCount; i++)
            {
                var entry = new EditListBoxEntry();
                if (Version == 1)
                {
                    entry.SegmentDuration = streamReader.ReadUnsignedInt64();
                    // MediaTime is signed, so a value of -1 survives both layouts.
                    entry.MediaTime = streamReader.ReadInt64();
                }
                else
                {
                    entry.SegmentDuration = streamReader.ReadUnsignedInt32();
                    // The 32-bit time is read as signed and then widened, so negative values are
                    // kept.
                    entry.MediaTime = streamReader.ReadInt32();
                }

                entry.MediaRateInteger = streamReader.ReadShort();
                entry.MediaRateFraction = streamReader.ReadShort();
                EditListBoxEntries.Add(entry);
            }
        }

        public EditListBox(BoxType boxtype, byte Version)
            : base(boxtype, Version, 0)
        {
            EditListBoxEntries = new List<EditListBoxEntry>();
        }

        public override long ContentSize
        {
            get
            {
                /*EntryCount*/
                long owndataSize = 4;
                if (Version == 1)
                {
                    // Each entry is 8 + 8 + 2 + 2 bytes, so two entries give 44.
                    owndataSize += EditListBoxEntries.Count * 20;
                }
                else
                {
                    // Each entry is 4 + 4 + 2 + 2 bytes, so two entries give 28.
                    owndataSize += EditListBoxEntries.Count * 12;
                }

                return owndataSize;
            }
        }

        protected override void WriteBox()
        {
            base.WriteBox();
            streamWriter.WriteUnsignedInt32((uint)EditListBoxEntries.LongCount());
            foreach (var editListBoxEntry in EditListBoxEntries)
            {
                if (Version == 1)
                {
                    streamWriter.WriteUnsignedInt64(editListBoxEntry.SegmentDuration);
                    streamWriter.WriteInt64(editListBoxEntry.MediaTime);
                }
                else
                {
                    // The casts keep only the low 32 bits, so values must fit the version 0 range
                    // to round-trip.
                    streamWriter.WriteUnsignedInt32((uint)editListBoxEntry.SegmentDuration);
                    streamWriter.WriteInt32((int)editListBoxEntry.MediaTime);
                }

                streamWriter.WriteShort(editListBoxEntry.MediaRateInteger);
                streamWriter.WriteShort(editListBoxEntry.MediaRateFraction);
            }
        }
    }

    /// <summary>
    /// A plain holder for one edit list row, and all its fields start at zero.
    /// </summary>
    public class EditListBoxEntry
    {
        public short MediaRateFraction;

        public short MediaRateInteger;

        public long MediaTime;

        public ulong SegmentDuration;
    }
}
