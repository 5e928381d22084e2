/*
 * Holds an AVC decoder configuration record: four header bytes, the length-field size, and lists
 * of SPS and PPS byte arrays. Parse fills these from a raw record, and WriteRecordTo lays them
 * back out in the same order, so the two round-trip. AddSps and AddPps append a set only when
 * Compare finds no stored entry equal to it byte for byte. ToOffsetBuffer serialises through
 * WriteRecordTo into memory and returns the bytes as an OffsetBuffer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Support;

namespace GarriTor.MP4Toolkit
{
    public class AVCDecoderConfigurationRecord
    {
        public byte[] Data;
        /// <summary>
        /// These defaults stay in place when Parse gets null or is never called, and WriteRecordTo
        /// then writes them out unchanged.
        /// </summary>
        public byte ConfigurationVersion = 1;
        public byte AVCProfileIndication = 0x42;
        public byte ProfileCompatibility = 0xE0;
        public byte AVCLevelIndication = 0x1E;
        public byte LengthSize = 0x04;
        public List<byte[]> SequenceParameterSets = new List<byte[]>();
        public List<byte[]> PictureParameterSets = new List<byte[]>();

        public AVCDecoderConfigurationRecord()
        { }

        /// <summary>
        /// This is a linear scan against every stored SPS, so adding n distinct sets costs O(n²)
        /// array comparisons. A duplicate leaves the list unchanged.
        /// </summary>
        public void AddSps(byte[] newsps)
        {
            bool isExist = false;
            foreach (var sps in SequenceParameterSets)
            {
                if (Compare(newsps, sps))
                {
                    isExist = true;
                    break;
                }
            }
            if (!isExist)
                SequenceParameterSets.Add(newsps);
        }

        public void AddPps(byte[] newpps)
        {
            bool isExist = false;
            foreach (var pps in PictureParameterSets)
            {
                if (Compare(newpps, pps as byte[]))
                {
                    isExist = true;
                    break;
                }
            }
            if (!isExist)
                PictureParameterSets.Add(newpps);
        }

        private bool Compare(byte[] a, byte[] b)
        {
            // The same reference counts as equal, including both being null. One null against an
            // array does not.
            if (a == b)
                return true;
            if (null == a || null == b)
                return false;
            if (a.Length != b.Length)
                return false;
            for (int i = 0; i < a.Length;i++ )
            {
                if (a[i] != b[i])
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Always returns true, and null leaves every field untouched. The lists are appended to
        /// rather than cleared, and Data is not set here.
        /// </summary>
        public bool Parse(byte[] data)
        {
            if (null == data)
                return true;

            MemoryStream tmp_ms = new MemoryStream(data);
            MP4StreamReader reader = new MP4StreamReader(tmp_ms);

            ConfigurationVersion = reader.ReadByte();
            AVCProfileIndication = reader.ReadByte();
            ProfileCompatibility = reader.ReadByte();
            AVCLevelIndication = reader.ReadByte();

            byte temp_byte = reader.ReadByte();
            // The low two bits hold the size minus one, so a byte of 0xFF gives 4.
            LengthSize = (byte)((temp_byte & 0x3) + 1);

            // The upper three bits are dropped, so 0xE1 reads as one SPS.
            byte numOfSequenceParameterSets = (byte)(reader.ReadByte() & 0x1f);

            for (int i = 1; i <= numOfSequenceParameterSets; i++)
            {
                ushort sequenceParameterSetLength = reader.ReadUShort();
                byte[] nalu = reader.ReadBuffer(sequenceParameterSetLength);
                SequenceParameterSets.Add(nalu as byte[]);
            }

            byte numOfPictureParameterSets = reader.ReadByte();

            for (int i = 1; i <= numOfPictureParameterSets; i++)
            {
                ushort pictureParameterSetLength = reader.ReadUShort();
                object nalu = reader.ReadBuffer(pictureParameterSetLength);
                PictureParameterSets.Add(nalu as byte[]);
            }

            return true;
        }

        public void WriteRecordTo(MP4StreamWriter writer)
        {
            writer.WriteByte(ConfigurationVersion);
            writer.WriteByte(AVCProfileIndication);
            writer.WriteByte(ProfileCompatibility);
            writer.WriteByte(AVCLevelIndication);
            // Reserved bits are written as ones: LengthSize 4 gives 0xFF, and one SPS gives 0xE1,
            // matching the masks Parse applies.
            writer.WriteByte((byte)(LengthSize - 1 | 0xfc));
            writer.WriteByte((byte)(SequenceParameterSets.Count | 0xe0));
            foreach (byte[] sps in SequenceParameterSets)
            {
                writer.WriteUShort((ushort)sps.Length);
                writer.WriteBuffer(sps);
            }
            writer.WriteByte((byte)PictureParameterSets.Count);
            foreach (byte[] pps in PictureParameterSets)
            {
                writer.WriteUShort((ushort)pps.Length);
                writer.WriteBuffer(pps);
            }
        }

        public OffsetBuffer<byte> ToOffsetBuffer()
        {
            MemoryStream tmp_ms = new MemoryStream();
            MP4StreamWriter writer = new MP4StreamWriter(tmp_ms);

            WriteRecordTo(writer);
            // Writing leaves the position at the end of the record. Rewinding makes
            // ReadOffsetBuffer start from the first byte instead.
            tmp_ms.Position = 0;
            OffsetBuffer<byte> buf = StreamExtensions.ReadOffsetBuffer(tmp_ms);
            writer.Close();
            return buf;
        }
    }
}
