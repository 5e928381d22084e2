/*
 * Holds the fields every sample entry begins with: six reserved bytes and a data reference index,
 * read from a parsed box or defaulted to zeros and 1.
 */
using System;

namespace GarriTor.MP4Toolkit
{
    public abstract class SampleEntry : Box
    {
        public byte[] reserved = new byte[] { 0, 0, 0, 0, 0, 0 };
        public UInt16 DataReferenceIndex = 1;

        public SampleEntry(Box box)
            : base(box)
        {
            reserved = reader.ReadBuffer(reserved.Length);
            DataReferenceIndex = reader.ReadUShort();
        }

        public SampleEntry(BoxType boxtype)
            : base(boxtype)
        {
            reserved = new byte[] { 0, 0, 0, 0, 0, 0 };
            DataReferenceIndex = 1;
        }

        /// <summary>
        /// Writes this header first and then the bytes in hostWriter, so the base fields come
        /// before the derived fields in the box body.
        /// </summary>
        public override MP4StreamWriter WriteBox(MP4StreamWriter hostWriter)
        {
            MP4StreamWriter mp4StreamWriter = new MP4StreamWriter();
            mp4StreamWriter.FillBytes(6, (byte)0);
            mp4StreamWriter.WriteUShort(DataReferenceIndex);
            mp4StreamWriter.ReadFrom(hostWriter);
            return base.WriteBox(mp4StreamWriter);
        }
    }
}
