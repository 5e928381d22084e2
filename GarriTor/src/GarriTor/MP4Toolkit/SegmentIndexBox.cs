using System;
using System.Collections.Generic;

namespace GarriTor.MP4Toolkit
{
    /// <summary>
    /// A ‘sidx’ box documents a number of subsegments.
    /// It indexes each of these subsegments to explicit sub-ranges of the media data, to produce a more localized structure than the segment.
    /// That is, it gives the byte ranges and times for the subsegments.
    /// When there is no ‘sidx’ box, then any method of addressing media data in ‘moof’ and ‘mdat’ boxes is outside the scope of the present document.
    /// Exactly one option from the following list applies. 
    /// These options are exclusive.
    /// 1) The segment was created with an index, as indicated by the ‘sidx’ box, and this declares time offset information
    ///  with respect to the segment and subsegments
    /// 2) The segment was created with an index, as indicated by the ‘sidx’ box, and this declares time offset information
    ///  with respect to the segment, but not with respect to subsegments
    /// 3) The segment was created with an index, as indicated by the ‘sidx’ box, but without any declaration of media offset
    ///  1nformation
    /// When media synchronization between tracks is present, there shall be at least one ‘sidx’ box.
    /// </summary>
    public class SegmentIndexEntry
    {
        /// <summary>
        /// True when the top bit of the first entry word is set.
        /// </summary>
        public bool ReferenceType;
        /// <summary>
        /// Only the low 31 bits are meaningful; a larger value would overwrite the reference-type
        /// bit when written.
        /// </summary>
        public uint ReferencedSize;//32bit
        public uint SubSegmentDuration;
        public bool StartWithSAP;
        /// <summary>
        /// Range 0 to 7; higher bits would spill into the SAP flag when shifted left by 28.
        /// </summary>
        public uint SAPType;//3 Bit
        /// <summary>
        /// Range 0 to 0x0FFFFFFF; larger values would corrupt the SAP type bits on write.
        /// </summary>
        public uint SAPDeltaTime;//28Bit
    }

    public class SegmentIndexBox : FullBox
    {
        public uint       ReferenceId;
        public uint       TimeScale;
        public UInt64     EarliestPresentationTime;
        public UInt64     FirstOffset;//The distance in bytes from the first byte of the ‘sidx’ box containing presentation time stamps aligned to the end of this segment and the time of the first byte of the first self- contained unit in the segment.
        /// <summary>
        /// EntryCount drives both reading and writing; it must not exceed Entries.Count or writing
        /// throws.
        /// </summary>
        public UInt16     EntryCount;
        public List<SegmentIndexEntry> Entries = new List<SegmentIndexEntry>();
        public SegmentIndexBox()
            : base(BoxType.sidx, 0, 0)
        { 
        }
        public SegmentIndexBox(byte Version, uint Flags)
            : base(BoxType.sidx, Version, Flags)
        {
        }
        public SegmentIndexBox(Box box)
            : base(box)
        {
            ReadDebugData();
            ReferenceId = reader.ReadUint();
            TimeScale = reader.ReadUint();
            // Version 0 stores time and offset as 32 bits each, other versions as 64 bits.
            if (Version == 0)
            {
                EarliestPresentationTime = reader.ReadUint();
                FirstOffset = reader.ReadUint();
            }
            else
            {
                EarliestPresentationTime = reader.ReadUint64();
                FirstOffset = reader.ReadUint64();
            }
            // Skips a 16-bit reserved field before the entry count.
            reader.ReadUShort();
            EntryCount = reader.ReadUShort();
            for (int i = 0; i < EntryCount; i++)
            {
                SegmentIndexEntry Entry = new SegmentIndexEntry();
                UInt32 Value32 = reader.ReadUint();
                Entry.ReferenceType = Utility.IsBitSet(Value32,31);
                // Example: word 0x80001000 gives ReferenceType true and ReferencedSize 0x1000.
                Entry.ReferencedSize = Value32 & 0x7FFFFFFF;
                Entry.SubSegmentDuration = reader.ReadUint();
                Value32 = reader.ReadUint();
                Entry.StartWithSAP = Utility.IsBitSet(Value32, 31);
                // Example: word 0x90000010 gives StartWithSAP true, SAPType 1, SAPDeltaTime 0x10.
                Entry.SAPType = (Value32>>28) & 0x07;
                Entry.SAPDeltaTime = Value32 & 0x0FFFFFFF;
                Entries.Add(Entry);
            }

            VerifyDebugData();
        }
        public override MP4StreamWriter WriteBox(MP4StreamWriter hostWriter)
        {
            MP4StreamWriter BoxContentWriter = new MP4StreamWriter();
            BoxContentWriter.WriteUint(ReferenceId);
            BoxContentWriter.WriteUint(TimeScale);
            if (Version == 0)
            {
                // Values above uint.MaxValue are truncated silently in version 0; use version 1
                // for them.
                BoxContentWriter.WriteUint((uint)EarliestPresentationTime);
                BoxContentWriter.WriteUint((uint)FirstOffset);
            }
            else
            {
                BoxContentWriter.WriteUint64(EarliestPresentationTime);
                BoxContentWriter.WriteUint64(FirstOffset);
            }
            // Reserved 16-bit field, always written as zero.
            BoxContentWriter.WriteUShort(0);
            BoxContentWriter.WriteUShort(EntryCount);
            for (int i = 0; i < EntryCount; i++)
            {
                SegmentIndexEntry Entry = Entries[i];
                UInt32 Value32 = Entry.ReferenceType ? 0x80000000 : 0x00000000;
                Value32 |= Entry.ReferencedSize;
                BoxContentWriter.WriteUint(Value32);
                BoxContentWriter.WriteUint(Entry.SubSegmentDuration);
                Value32 = Entry.StartWithSAP ? 0x80000000 : 0x00000000;
                Value32 |= (Entry.SAPType << 28);
                Value32 |= Entry.SAPDeltaTime;
                BoxContentWriter.WriteUint(Value32);
            }
            // Box content is appended after whatever the host writer already holds.
            BoxContentWriter.ReadFrom(hostWriter);
            return base.WriteBox(BoxContentWriter);
        }
    }
}
