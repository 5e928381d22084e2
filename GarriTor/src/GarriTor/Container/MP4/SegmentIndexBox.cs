/*
 * Reads and writes a segment index box. The reading constructor takes the reference id and time
 * scale, then the earliest presentation time and first offset. These two are 32-bit for version 0
 * and 64-bit otherwise. Next come a reserved 16 bits, an entry count, and three packed 32-bit
 * words per entry. ContentSize and WriteBox follow the same layout.
 */
using System.Collections.Generic;

namespace GarriTor.Container.MP4
{
    public class SegmentIndexBox : FullBox
    {
        public ulong EarliestPresentationTime;
        public ulong FirstOffset;
        public uint ReferenceId;
        public List<SegmentIndexEntry> References;
        public uint TimeScale;

        /// <summary>
        /// Empty version-0 index, for writing.
        /// </summary>
        public SegmentIndexBox()
            : base(BoxType.sidx, 0, 0)
        {
            References = new List<SegmentIndexEntry>();
        }

        public SegmentIndexBox(byte Version, uint Flags)
            : base(BoxType.sidx, Version, Flags)
        {
            References = new List<SegmentIndexEntry>();
        }

        public SegmentIndexBox(Box box)
            : base(box)
        {
            References = new List<SegmentIndexEntry>();
            ReadDebugData();
            ReferenceId = streamReader.ReadUnsignedInt32();
            TimeScale = streamReader.ReadUnsignedInt32();
            if (Version == 0)
            {
                EarliestPresentationTime = streamReader.ReadUnsignedInt32();
                FirstOffset = streamReader.ReadUnsignedInt32();
            }
            else
            {
                EarliestPresentationTime = streamReader.ReadUnsignedInt64();
                FirstOffset = streamReader.ReadUnsignedInt64();
            }
            // Reserved 16 bits, read and ignored.
            streamReader.ReadUShort();
            int count = streamReader.ReadUShort();
            for (var i = 0; i < count; i++)
            {
                var sie = new SegmentIndexEntry();
                uint temp = streamReader.ReadUnsignedInt32();
                sie.ReferenceType = Utility.IsBitSet(temp, 31);
                // The top bit is the reference type and the low 31 bits are the size.
                sie.ReferencedSize = temp & 0x7fffffff;
                sie.SubSegmentDuration = streamReader.ReadUnsignedInt32();
                temp = streamReader.ReadUnsignedInt32();
                sie.StartsWithSAP = Utility.IsBitSet(temp, 31);
                // The top bit is the SAP flag, the next three bits are the SAP type, and the low
                // 28 bits are the delta time; e.g. 0x90000010 gives a SAP, type 1 and delta 16.
                sie.SAPType = (temp >> 28) & 0x7;
                sie.SAPDeltaTime = temp & 0xfffffff;
                References.Add(sie);
            }
            VerifyDebugData();
        }

        public override long ContentSize
        {
            get
            {
                // Adds 8 bytes for reference id and time scale, 8 or 16 for the two
                // version-dependent fields, 4 for reserved and count, then 12 per entry; e.g.
                // version 0 with two entries gives 44.
                var size = 8L;
                if (Version == 0)
                {
                    size += 8;
                }
                else
                {
                    size += 16;
                }
                size += 4;
                size += References.Count*12;
                return size;
            }
        }

        protected override void WriteBox()
        {
            base.WriteBox();
            streamWriter.WriteUnsignedInt32(ReferenceId);
            streamWriter.WriteUnsignedInt32(TimeScale);
            if (Version == 0)
            {
                // Version 0 writes only the low 32 bits of each value.
                streamWriter.WriteUnsignedInt32((uint) EarliestPresentationTime);
                streamWriter.WriteUnsignedInt32((uint) FirstOffset);
            }
            else
            {
                streamWriter.WriteUnsignedInt64(EarliestPresentationTime);
                streamWriter.WriteUnsignedInt64(FirstOffset);
            }
            streamWriter.WriteUShort(0);
            streamWriter.WriteUShort((ushort) (References.Count));
            foreach (var entry in References)
            {
                // Packs the fields back into the same bit positions the reading constructor takes
                // apart.
                uint temp = (uint)((entry.ReferenceType ? 0x80000000 : 0) | entry.ReferencedSize);
                streamWriter.WriteUnsignedInt32(temp);
                streamWriter.WriteUnsignedInt32(entry.SubSegmentDuration);
                temp = (uint)((entry.StartsWithSAP ? 0x80000000 : 0) | (entry.SAPType << 28) | entry.SAPDeltaTime);
                streamWriter.WriteUnsignedInt32(temp);
            }
        }
    }

    /// <summary>
    /// One index reference. SubSegmentDuration is in the box's TimeScale units, and a set
    /// ReferenceType means the reference points to another segment index.
    /// </summary>
    public class SegmentIndexEntry
    {
        public uint ReferencedSize;
        public bool ReferenceType;
        public uint SAPDeltaTime;
        public uint SAPType;
        public bool StartsWithSAP;
        public uint SubSegmentDuration;
    }
}
