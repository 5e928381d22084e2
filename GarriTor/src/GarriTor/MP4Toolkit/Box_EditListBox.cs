/*
 * Parses and rewrites an edit list: a 32-bit entry count, then that many entries whose time fields
 * are 64-bit when the box version is 1 and 32-bit otherwise. The reading constructor fills
 * EditListBoxEntries from the inherited reader. WriteBox serialises the same list back with
 * matching widths, then hands the payload to the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GarriTor.MP4Toolkit
{
    public class EditListBoxEntry
    {
        public ulong SegmentDuration;
        public long MediaTime;
        public Int16 MediaRateInteger;
        public Int16 MediaRateFraction;

        public EditListBoxEntry()
        {
        }
    }

    public class EditListBox : FullBox
    {
        public ulong SegmentDuration;
        public long MediaTime;
        public Int16 MediaRateInteger;
        public Int16 MediaRateFraction;
        public List<EditListBoxEntry> EditListBoxEntries = new List<EditListBoxEntry>();

        public EditListBox(Box box)
            : base(box)
        {
            // Each entry takes 12 bytes in version 0 (4+4+2+2) and 20 bytes in version 1
            // (8+8+2+2), so three version 0 entries make a payload of 4 + 36 = 40 bytes.
            uint _EntryCount = reader.ReadUint();
            for (uint i = 0; i < _EntryCount; i++)
            {
                EditListBoxEntry _entry = new EditListBoxEntry();
                if (Version == 1)
                {
                    _entry.SegmentDuration = reader.ReadUint64();
                    _entry.MediaTime = reader.ReadInt64();
                }
                else
                {
                    _entry.SegmentDuration = reader.ReadUint();
                    // The 32-bit value from ReadInt widens into the signed long, so a negative
                    // media time keeps its sign.
                    _entry.MediaTime = reader.ReadInt();
                }
                _entry.MediaRateInteger = reader.ReadShort();
                _entry.MediaRateFraction = reader.ReadShort();
                EditListBoxEntries.Add(_entry);
            }
        }

        public EditListBox(BoxType boxtype, byte Version)
            : base(boxtype, Version, 0)
        {
        }

        public override MP4StreamWriter WriteBox(MP4StreamWriter hostWriter)
        {
            MP4StreamWriter writer = new MP4StreamWriter();

            writer.WriteUint((uint)EditListBoxEntries.LongCount());
            foreach (EditListBoxEntry entry in EditListBoxEntries)
            {
                if (Version == 1)
                {
                    writer.WriteUint64(entry.SegmentDuration);
                    writer.WriteInt64(entry.MediaTime);
                }
                else
                {
                    // In version 0 the 64-bit fields are cast down to 32 bits, so values outside
                    // that range lose their high bits.
                    writer.WriteUint((uint)entry.SegmentDuration);
                    writer.WriteInt((int)entry.MediaTime);
                }
                writer.WriteShort(entry.MediaRateInteger);
                writer.WriteShort(entry.MediaRateFraction);
            }

            // The fields above are written first, then ReadFrom merges in whatever the caller
            // supplied in hostWriter, and the base class wraps the result.
            writer.ReadFrom(hostWriter);

            return base.WriteBox(writer);
        }
    }
}
