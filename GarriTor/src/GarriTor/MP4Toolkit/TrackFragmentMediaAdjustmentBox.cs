/*
 * Parses and writes a list of media adjustment entries, each made of a segment duration, a signed
 * media time and a rate split into two Int16 parts. Field widths depend on Version. The list lives
 * in FullBox.MediaAdjustmentEntries, which every constructor creates before use.
 */
using System;
using System.Collections.Generic;

namespace GarriTor.MP4Toolkit
{
    public class TrackFragmentMediaAdjustmentEntry
    {
        public UInt64 SegmentDuration;
        public Int64 MediaTime;
        public Int16 mediaRateInteger;
        public Int16 MediaRateFraction;
    }

    public class TrackFragmentMediaAdjustmentBox : FullBox
    {
        /// <summary>
        /// WriteBox loops up to this count rather than the list size, so it must stay at most
        /// MediaAdjustmentEntries.Count or the List indexer throws.
        /// </summary>
        public uint EntryCount;

        public TrackFragmentMediaAdjustmentBox()
            : base(BoxType.tfma, 0, 0)
        {
            MediaAdjustmentEntries = new List<TrackFragmentMediaAdjustmentEntry>();
        }

        public TrackFragmentMediaAdjustmentBox(byte Version, uint Flags)
            : base(BoxType.tfma, Version, Flags)
        {
            MediaAdjustmentEntries = new List<TrackFragmentMediaAdjustmentEntry>();
        }

        public TrackFragmentMediaAdjustmentBox(Box box)
            : base(box)
        {
            MediaAdjustmentEntries = new List<TrackFragmentMediaAdjustmentEntry>();
            ReadDebugData();
            // The count is read first, and a count of zero leaves the list empty.
            EntryCount = reader.ReadUint();

            for (uint a = 0; a < EntryCount; a++)
            {
                var entry = new TrackFragmentMediaAdjustmentEntry();

                // Version 1 entries take 20 bytes (8+8+2+2) and others take 12 (4+4+2+2), so three
                // version 0 entries give 4 + 36 = 40 bytes after the header.
                if (Version == 1)
                {
                    entry.SegmentDuration = reader.ReadUint64();
                    entry.MediaTime = reader.ReadInt64();
                }
                else
                {
                    entry.SegmentDuration = reader.ReadUint();
                    entry.MediaTime = reader.ReadInt();
                }

                entry.mediaRateInteger = reader.ReadShort();
                entry.MediaRateFraction = reader.ReadShort();

                MediaAdjustmentEntries.Add(entry);
            }

            VerifyDebugData();
        }

        public override MP4StreamWriter WriteBox(MP4StreamWriter hostWriter)
        {
            MP4StreamWriter writer = new MP4StreamWriter();

            writer.WriteUint(EntryCount);

            for (uint a = 0; a < EntryCount; a++)
            {
                var entry = MediaAdjustmentEntries[(int)a];

                if (Version == 1)
                {
                    writer.WriteUint64((entry).SegmentDuration);
                    writer.WriteInt64((entry).MediaTime);
                }
                else
                {
                    // Version 0 keeps only the low 32 bits of each value, matching the widths read
                    // in the parsing constructor.
                    writer.WriteUint((uint)(entry).SegmentDuration);
                    writer.WriteInt((int)(entry).MediaTime);
                }

                writer.WriteShort((entry).mediaRateInteger);
                writer.WriteShort((entry).MediaRateFraction);
            }

            writer.ReadFrom(hostWriter);

            return base.WriteBox(writer);
        }
    }
}
