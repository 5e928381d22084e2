/*
 * Parses, sizes and writes a random access table for one track. Each entry gives a time, a moof
 * offset and three numbers whose byte widths come from a packed 32-bit field. Times are held as
 * TimeSpan values, so reading and writing both look up the track's MediaHeaderBox through the
 * enclosing MovieBox by TrackID and convert with its TimeScale. The three LengthSize fields are
 * shared by the constructor, ContentSize and WriteBox, and they decide each entry's size.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.Linq;

namespace GarriTor.Container.MP4
{
    public class TrackFragmentRandomAccessBox : FullBox
    {
        /// <summary>
        /// Each LengthSize field holds a value from 0 to 3, and the field it governs is that value
        /// plus one bytes wide.
        /// </summary>
        public int LengthSizeOfSampleNumber;
        public int LengthSizeOfTrafNumber;
        public int LengthSizeOfTranNumber;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private MediaHeaderBox mdhd;
        public List<TrackFragmentRandomAccessEntry> TrackFragmentRandomAccessEntries;
        public uint TrackID;

        public TrackFragmentRandomAccessBox(Box box)
            : base(box)
        {
            TrackFragmentRandomAccessEntries = new List<TrackFragmentRandomAccessEntry>();
            ReadDebugData();
            TrackID = streamReader.ReadUnsignedInt32();
            // Finds the TrackBox whose TrackHeaderBox has this TrackID and takes its
            // MediaHeaderBox. First throws InvalidOperationException when no track matches, so the
            // movie box must be reachable and must already contain the track before this box is
            // parsed.
            mdhd = FindParentOrChild<MovieBox>().FindChildrenFull<TrackBox>().First(t => t.FindChild<TrackHeaderBox>().TrackID == TrackID).FindChildFull<MediaHeaderBox>();
            int flags = streamReader.ReadInt32();
            // Only the low six bits are used, two for each width. For example, flags 0x15 gives 1,
            // 1 and 1, so each of the three numbers takes 2 bytes.
            LengthSizeOfTrafNumber = (flags >> 4) & 0x3;
            LengthSizeOfTranNumber = (flags >> 2) & 0x3;
            LengthSizeOfSampleNumber = (flags) & 0x3;
            uint number_of_entry = streamReader.ReadUnsignedInt32();
            for (uint i = 0; i < number_of_entry; i++)
            {
                TrackFragmentRandomAccessEntry entry = new TrackFragmentRandomAccessEntry();
                // Version 1 reads a 64-bit time and offset; other versions read 32-bit ones. The
                // raw time is in units of the track's TimeScale and becomes a TimeSpan here.
                if (Version == 1)
                {
                    entry.Time = Utility.ConvertUnsignedInt64ToTimeSpan(streamReader.ReadUnsignedInt64(), mdhd.TimeScale);
                    entry.MoofOffset = streamReader.ReadUnsignedInt64();
                }
                else
                {
                    entry.Time = Utility.ConvertUnsignedInt32ToTimeSpan(streamReader.ReadUnsignedInt32(), mdhd.TimeScale);
                    entry.MoofOffset = streamReader.ReadUnsignedInt32();
                }
                // The three numbers are read in the fixed order TrafNumber, TranNumber,
                // SampleNumber, each with its own width.
                entry.TrafNumber = streamReader.ReadUnsignedInt32Variable(LengthSizeOfTrafNumber + 1);
                entry.TranNumber = streamReader.ReadUnsignedInt32Variable(LengthSizeOfTranNumber + 1);
                entry.SampleNumber = streamReader.ReadUnsignedInt32Variable(LengthSizeOfSampleNumber + 1);
                TrackFragmentRandomAccessEntries.Add(entry);
            }
            VerifyDebugData();
        }

        // returns the real size values depending on variable lengths of the different entries
        public override long ContentSize
        {
            get
            {
                long size = 4; //TrackID;
                size += 4; //ReservedLenghts
                size += 4; //NumberOfEntries
                if (Version == 1)
                {
                    // Example: version 1 with all three LengthSize values at 0 gives 8 + 8 + 1 + 1
                    // + 1 = 19 bytes per entry, so two entries make 12 + 38 = 50 bytes.
                    size += TrackFragmentRandomAccessEntries.Count * (8 + 8 + (LengthSizeOfTrafNumber + 1) + (LengthSizeOfTranNumber + 1) + (LengthSizeOfSampleNumber + 1));
                }
                else
                {
                    size += TrackFragmentRandomAccessEntries.Count * (4 + 4 + (LengthSizeOfTrafNumber + 1) + (LengthSizeOfTranNumber + 1) + (LengthSizeOfSampleNumber + 1));
                }
                return size;
            }
        }

        protected override void WriteBox()
        {
            // The lookup is redone before anything is written, so a missing track throws before
            // the header reaches the stream, and the conversion uses the TimeScale the track has
            // now.
            mdhd = FindParentOrChild<MovieBox>().FindChildrenFull<TrackBox>().First(t => t.FindChild<TrackHeaderBox>().TrackID == TrackID).FindChildFull<MediaHeaderBox>();
            base.WriteBox();
            streamWriter.WriteUnsignedInt32(TrackID);
            // Packs the widths back into the same bit positions they were read from, with masking
            // by 0x3 keeping each one within two bits. The byte is then written as a 32-bit value
            // whose upper bits are zero.
            Byte flags = ((byte)((LengthSizeOfTrafNumber & 0x3) << 4));
            flags |= (byte)((LengthSizeOfTranNumber & 0x3) << 2);
            flags |= (byte)((LengthSizeOfSampleNumber & 0x3));
            streamWriter.WriteUnsignedInt32(flags);
            // The count written comes from the list rather than a stored field, so it matches the
            // entries written below.
            uint number_of_entry = (uint)TrackFragmentRandomAccessEntries.Count;
            streamWriter.WriteUnsignedInt32(number_of_entry);
            foreach (TrackFragmentRandomAccessEntry TrackFragmentRandomAccessEntry in TrackFragmentRandomAccessEntries)
            {
                if (Version == 1)
                {
                    streamWriter.WriteUnsignedInt64(Utility.ConverTimeSpanToUnsignedInt64(TrackFragmentRandomAccessEntry.Time, mdhd.TimeScale));
                    streamWriter.WriteUnsignedInt64(TrackFragmentRandomAccessEntry.MoofOffset);
                }
                else
                {
                    // Version 0 truncates both the time and the offset to 32 bits.
                    streamWriter.WriteUnsignedInt32((uint)Utility.ConverTimeSpanToUnsignedInt64(TrackFragmentRandomAccessEntry.Time, mdhd.TimeScale));
                    streamWriter.WriteUnsignedInt32((uint)TrackFragmentRandomAccessEntry.MoofOffset);
                }
                streamWriter.WriteUnsignedInt32Variable(TrackFragmentRandomAccessEntry.TrafNumber, LengthSizeOfTrafNumber + 1);
                streamWriter.WriteUnsignedInt32Variable(TrackFragmentRandomAccessEntry.TranNumber, LengthSizeOfTranNumber + 1);
                streamWriter.WriteUnsignedInt32Variable(TrackFragmentRandomAccessEntry.SampleNumber, LengthSizeOfSampleNumber + 1);
            }
        }
    }

    /// <summary>
    /// One table entry. Time is kept as a TimeSpan and is converted through the track's TimeScale
    /// on read and on write.
    /// </summary>
    public class TrackFragmentRandomAccessEntry
    {
        public uint SampleNumber;
        public TimeSpan Time;
        public ulong MoofOffset;
        public uint TrafNumber;
        public uint TranNumber;
    }
}
