/*
 * Reads a track fragment header: the track ID, then each optional field whose flag bit is set, in
 * a fixed order. Fields that are left out stay zero.
 */
using System;

namespace GarriTor.MP4Toolkit
{
    public class TrackFragmentHeaderBox : FullBox
    {
        public uint TrackID;
        public UInt64 BaseDataOffset;
        public uint SampleDescriptionIndex;
        public uint DefaultSampleDuation;
        public uint DefaultSampleSize;
        public uint DefaultSampleFlags;

        public TrackFragmentHeaderBox(Box box)
            : base(box)
        {
            TrackID = reader.ReadUint();

            // Bits are tested in stream order, so flags 0x28 read TrackID, DefaultSampleDuation
            // and DefaultSampleFlags, twelve bytes in all; bit 0x04 is not tested.
            if ((Flags & 0x01) == 1)
            {
                BaseDataOffset = reader.ReadUint64();
            }

            if ((Flags & 0x02) == 2)
            {
                SampleDescriptionIndex = reader.ReadUint();
            }

            if ((Flags & 0x08) == 8)
            {
                DefaultSampleDuation = reader.ReadUint();
            }

            if ((Flags & 0x10) == 0x10)
            {
                DefaultSampleSize = reader.ReadUint();
            }

            if ((Flags & 0x20) == 0x20)
            {
                DefaultSampleFlags = reader.ReadUint();
            }

        }
    }
}
