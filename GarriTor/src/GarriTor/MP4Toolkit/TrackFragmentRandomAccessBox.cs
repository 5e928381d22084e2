/*
 * Parses a track fragment random access table: the track ID, three field sizes packed into one
 * integer, and a list of entries, each with a time, an offset and three numbers. Times become
 * TimeSpan values using the timescale of the media header that belongs to the matching track in
 * the enclosing MovieBox.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GarriTor.MP4Toolkit
{
    public class TrackFragmentRandomAccessEntry
    {
        public TimeSpan Time;
        public UInt64 MoofOffset;
        public uint TrafNumber;
        public uint TranNumber;
        public uint SampleNumber;
    }

    public class TrackFragmentRandomAccessBox : FullBox
    {
        public uint TrackID;
        public List<TrackFragmentRandomAccessEntry> TrackFragmentRandomAccessEntries = new List<TrackFragmentRandomAccessEntry>();
        private MediaHeaderBox mediaHeader;

        public int LengthSizeOfTrafNumber;
        public int LengthSizeOfTranNumber;
        public int LengthSizeOfSampleNumber;

        public TrackFragmentRandomAccessBox(Box box)
            : base(box)
        {
            TrackID = reader.ReadUint();
            // First throws if no TrackBox in the MovieBox has a header with this TrackID.
            mediaHeader = FindParentOrChild<global::Support.MovieBox>().FindChildren<TrackBox>().First(t => t.FindChild<TrackHeaderBox>().TrackID == TrackID).FindChildFull<MediaHeaderBox>();

            int lengths = reader.ReadInt();

            // Each size is two bits, 0 to 3, and its field takes that many bytes plus one; lengths
            // 0x12 gives 2-byte traf, 1-byte trun and 3-byte sample numbers.
            LengthSizeOfTrafNumber = (lengths >> 4) & 0x03;
            LengthSizeOfTranNumber = (lengths >> 2) & 0x03;
            LengthSizeOfSampleNumber = lengths & 0x03;

            uint numberOfEntries = reader.ReadUint();

            for (uint x = 0; x < numberOfEntries; x++)
            {
                TrackFragmentRandomAccessEntry entry = new TrackFragmentRandomAccessEntry();

                // Version 1 reads time and offset as 64-bit values; other versions read them as
                // 32-bit values.
                if (Version == 1)
                {
                    entry.Time = Utility.TimeSpanFromUint64(reader.ReadUint64(), mediaHeader.TimeScale);
                    entry.MoofOffset = reader.ReadUint64();
                }
                else
                {
                    entry.Time = Utility.TimeSpanFromUint(reader.ReadUint(), mediaHeader.TimeScale);
                    entry.MoofOffset = reader.ReadUint();
                }

                entry.TrafNumber = (uint)reader.ReadUintVariable((LengthSizeOfTrafNumber + 1));
                entry.TranNumber = (uint)reader.ReadUintVariable((LengthSizeOfTranNumber + 1));
                entry.SampleNumber = (uint)reader.ReadUintVariable((LengthSizeOfSampleNumber + 1));

                TrackFragmentRandomAccessEntries.Add(entry);
            }
        }
    }
}
