using System;
using System.Collections.Generic;
using System.IO;
using GarriTor.Decoder;
using GarriTor.Helpers;
using System.Linq;

namespace GarriTor.Container.MP4
{
    /// <summary>
    /// Provides access to AVC configuration data.
    /// </summary>
    public class AVCConfigurationBox : Box
    {
        /// <summary>
        /// The AVCDecoderConfigurationRecord stored within this configuration box.
        /// </summary>
        public AVCDecoderConfigurationRecord AVCConfig;

        /// <summary>
        /// Initializes a new instance of the AVCConfigurationBox class from the specified input.
        /// </summary>
        /// <param name="box">The box header from which to create this box.</param>
        public AVCConfigurationBox(Box box)
            : base(box)
        {
            // Fresh record, so the lists below start empty and contain only the sets read from
            // this box.
            AVCConfig = new AVCDecoderConfigurationRecord();

            ReadDebugData();

            //create array
            long bytesLeft = BytesLeftInBox;
            // The whole payload is copied into memory, so its length must fit in an int and must
            // not be negative.
            if (bytesLeft < 0 || bytesLeft > int.MaxValue)
            {
                throw new InvalidDataException("Invalid avcC box size: " + bytesLeft);
            }
            byte[] remaining = streamReader.ReadByteBuffer((int)bytesLeft);

            // Parsing from a separate in-memory reader keeps the reads bounded by the box payload.
            MP4StreamReader reader = new MP4StreamReader(new System.IO.MemoryStream(remaining));

            AVCConfig.ConfigurationVersion = reader.ReadByte();
            AVCConfig.AVCProfileIndication = reader.ReadByte();
            AVCConfig.ProfileCompatibility = reader.ReadByte();
            AVCConfig.AVCLevelIndication = reader.ReadByte();

            byte value = reader.ReadByte();
            // Only the low 2 bits hold the NAL length size minus one, e.g. 0xFF gives a LengthSize
            // of 4.
            AVCConfig.LengthSize = (byte)((value & 0x3) + 1);

            // Only the low 5 bits count the SPS entries, so at most 31; the upper bits are
            // reserved.
            byte numSPS = (byte)(reader.ReadByte() & 0x1F);
            for (int i = 1; i <= numSPS; i++)
            {
                ushort spsLength = reader.ReadUShort();
                byte[] sps = reader.ReadByteBuffer((int)spsLength);
                AVCConfig.SequenceParameterSets.Add(sps);
            }

            // The PPS count uses the whole byte, up to 255 entries.
            byte numPPS = reader.ReadByte();
            for (int i = 1; i <= numPPS; i++)
            {
                ushort ppsLength = reader.ReadUShort();
                byte[] pps = reader.ReadByteBuffer((int)ppsLength);
                AVCConfig.PictureParameterSets.Add(pps);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AVCConfigurationBox"/> class.
        /// </summary>
        public AVCConfigurationBox()
            : base(BoxType.avcC)
        {
            AVCConfig = new AVCDecoderConfigurationRecord();
        }

        /// <summary>
        /// Gets the size of the content of the this box.
        /// </summary>
        public override long ContentSize
        {
            get
            {
                // Six fixed bytes: version, profile, compatibility, level, length size byte and
                // SPS count byte.
                long size = 6;
                foreach (byte[] sps in AVCConfig.SequenceParameterSets)
                {
                    // Each set costs a 2-byte length prefix plus its bytes, e.g. a 25-byte SPS
                    // adds 27.
                    size += 2 + sps.Length;
                }
                // One byte for the PPS count.
                size += 1;
                foreach (byte[] pps in AVCConfig.PictureParameterSets)
                {
                    size += 2 + pps.Length;
                }
                return size;
            }
        }

        /// <summary>
        /// Parses the box's content.
        /// </summary>
        /// <returns>True if the content was parsed; false otherwise.</returns>
        public override bool Parse()
        {
            bool result = base.Parse();

            VerifyDebugData("avcC");

            return result;
        }

        /// <summary>
        /// Writes the header of this box using the configured stream writer.
        /// </summary>
        protected override void WriteBox()
        {
            base.WriteBox();
            // Writes the record after the box header; its size must agree with ContentSize.
            AVCConfig.WriteRecordTo(streamWriter);
        }
    }

    /// <summary>
    /// Defines the AVCDecoderConfigurationRecord as defined by ISO/IEC 14496-15.
    /// </summary>
    public class AVCDecoderConfigurationRecord
    {
        /// <summary>
        /// The SequenceParameterSets.
        /// </summary>
        public List<byte[]> SequenceParameterSets;

        /// <summary>
        /// The PictureParameterSets.
        /// </summary>
        public List<byte[]> PictureParameterSets;

        /// <summary>
        /// A version number given by 14496-15 which is a '1' for this revision.
        /// </summary>
        public byte ConfigurationVersion;

        /// <summary>
        /// Profile Indication.
        ///
        /// This is the same value as the first bytes contained within the SPS NALs.
        /// </summary>
        public byte AVCProfileIndication;

        /// <summary>
        /// The profile compatibility.
        /// </summary>
        public byte ProfileCompatibility;

        /// <summary>
        /// Level Indication.
        /// 
        /// This is the same values as the last byte contained in the spec NALs.
        /// </summary>
        public byte AVCLevelIndication;

        /// <summary>
        /// This refers to the size of the NALUnitLength indicated in all slices as described in 14496-10.
        /// </summary>
        public byte LengthSize;

        /// <summary>
        /// Initializes a new instance of the AVCDecoderConfigurationRecord class.
        /// </summary>
        public AVCDecoderConfigurationRecord()
        {
            // Defaults describe version 1, Baseline profile (66) at level 3.0 (30), with 4-byte
            // NAL lengths.
            AVCLevelIndication = 30;
            AVCProfileIndication = 66;
            ConfigurationVersion = 1;
            LengthSize = 4;
            PictureParameterSets = new List<byte[]>();
            ProfileCompatibility = 224;
            SequenceParameterSets = new List<byte[]>();
        }

        /// <summary>
        /// Adds the sps using a byte array to achieve temporary referencing inside function
        /// </summary>
        /// <param name="newsps">the sps byte array</param>
        public void AddSps(byte[] newsps)
        {
            // Duplicates are skipped by content, so adding the same SPS twice keeps one copy.
            bool found = false;
            foreach (byte[] sps in SequenceParameterSets)
            {
                if (ByteArraysEqual(newsps, sps))
                {
                    found = true;
                    break;
                }
            }
            if (!found)
            {
                // The array is stored by reference, not copied; later changes by the caller show
                // up in the record.
                SequenceParameterSets.Add(newsps);
            }
        }

        /// <summary>
        /// Adds the sps using an OffsetBuffer to extract new byte[] copy.
        /// </summary>
        /// <param name="sps">the sps OffsetBuffer</param>
        public void AddSps(OffsetBuffer<byte> sps)
        {
            // ExtractArray gives a separate array, so the stored SPS does not follow the source
            // buffer.
            AddSps(sps.ExtractArray());
        }

        /// <summary>
        /// Adds the pps using a byte array to achieve temporary referencing inside function
        /// </summary>
        /// <param name="newpps">the pps byte array</param>
        public void AddPps(byte[] newpps)
        {
            // Duplicates are skipped by content, so adding the same PPS twice keeps one copy.
            bool found = false;
            foreach (byte[] pps in PictureParameterSets)
            {
                if (ByteArraysEqual(newpps, pps))
                {
                    found = true;
                    break;
                }
            }
            if (!found)
            {
                PictureParameterSets.Add(newpps);
            }
        }

        /// <summary>
        /// Adds the pps using an OffsetBuffer to extract new byte[] copy.
        /// </summary>
        /// <param name="pps">the pps OffsetBuffer</param>
        public void AddPps(OffsetBuffer<byte> pps)
        {
            AddPps(pps.ExtractArray());
        }

        private bool ByteArraysEqual(byte[] b1, byte[] b2)
        {
            // Same reference, or both null, counts as equal.
            if (b1 == b2)
            {
                return true;
            }
            if (b1 == null || b2 == null)
            {
                return false;
            }
            if (b1.Length != b2.Length)
            {
                return false;
            }
            for (int i = 0; i < b1.Length; i++)
            {
                if (b1[i] != b2[i])
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Parses a AVCDC record
        /// </summary>
        /// <param name="data">a single AVCDC record with sizes and no codec specifier</param>
        public bool Parse(byte[] data)
        {
            // A null input leaves the record unchanged and still reports success.
            if (data == null)
                return true;

            // Sets read here are appended to the existing lists, so calling Parse on a filled
            // record accumulates them.
            MP4StreamReader reader = new MP4StreamReader(new System.IO.MemoryStream(data));

            ConfigurationVersion = reader.ReadByte();
            AVCProfileIndication = reader.ReadByte();
            ProfileCompatibility = reader.ReadByte();
            AVCLevelIndication = reader.ReadByte();

            byte value = reader.ReadByte();
            // Only the low 2 bits hold the length size minus one; values range 1 to 4.
            LengthSize = (byte)((value & 0x3) + 1);

            // Low 5 bits give the SPS count, at most 31.
            byte numSPS = (byte)(reader.ReadByte() & 0x1F);
            for (int i = 1; i <= numSPS; i++)
            {
                ushort spsLength = reader.ReadUShort();
                byte[] sps = reader.ReadByteBuffer((int)spsLength);
                SequenceParameterSets.Add(sps);
            }

            byte numPPS = reader.ReadByte();
            for (int i = 1; i <= numPPS; i++)
            {
                ushort ppsLength = reader.ReadUShort();
                byte[] pps = reader.ReadByteBuffer((int)ppsLength);
                PictureParameterSets.Add(pps);
            }
            return true;
        }

        /// <summary>
        /// Writes this AVCDecoderConfigRecord to the specified MP4StreamWriter.
        /// </summary>
        /// <param name="writer">the writer to which the record is to be written</param>
        public void WriteRecordTo(MP4StreamWriter writer)
        {
            writer.WriteByte(ConfigurationVersion);
            writer.WriteByte(AVCProfileIndication);
            writer.WriteByte(ProfileCompatibility);
            writer.WriteByte(AVCLevelIndication);
            // The 6 reserved upper bits are written as ones; a LengthSize of 4 gives 0xFF.
            writer.WriteByte((byte)(((LengthSize - 1) & 0x3) | 0xFC));
            // The 3 reserved upper bits are set; the count must stay below 32 or it mixes into
            // those bits.
            writer.WriteByte((byte)(SequenceParameterSets.Count | 0xE0));
            foreach (byte[] sps in SequenceParameterSets)
            {
                // Lengths are 16-bit; a set longer than 65535 bytes would have its length
                // truncated.
                writer.WriteUShort((ushort)sps.Length);
                writer.WriteByteBuffer(sps);
            }
            // The count is cast to a byte, so more than 255 PPS entries wrap.
            writer.WriteByte((byte)PictureParameterSets.Count);
            foreach (byte[] pps in PictureParameterSets)
            {
                writer.WriteUShort((ushort)pps.Length);
                writer.WriteByteBuffer(pps);
            }
        }

        /// <summary>
        /// Output this AVCDecoderConfigRecord as byte[].
        /// </summary>
        /// <returns>OffsetBuffer</returns>
        public OffsetBuffer<byte> ToOffsetBuffer()
        {
            MemoryStream mem = new MemoryStream();
            MP4StreamWriter writer = new MP4StreamWriter(mem);
            WriteRecordTo(writer);
            // Rewound so the buffer is taken from the start of the written record.
            mem.Position = 0;
            // The buffer is taken before the writer is closed, since closing may close the
            // underlying stream.
            OffsetBuffer<byte> buffer = mem.ToOffsetBuffer();
            writer.Close();
            return buffer;
        }

        /// <summary>
        /// Only the first SPS and first PPS are used, joined as "sps, pps" in Base64; returns empty
        /// when both lists are empty.
        /// </summary>
        public string ToSpsPpsString()
        {
            string sps = "";
            string pps = "";
            if (SequenceParameterSets.Count > 0)
            {
                sps = SequenceParameterSets.First().ToBase64();
            }
            if (PictureParameterSets.Count > 0)
            {
                pps = PictureParameterSets.First().ToBase64();
            }
            if (sps == "" && pps == "")
            {
                return "";
            }
            return sps + ", " + pps;
        }

        /// <summary>
        /// Output this AVCDecoderConfigRecord as byte[].
        /// 
        /// </summary>
        /// <returns>OffsetBuffer</returns>
        public OffsetBuffer<byte> ToSpsPpsNalOffsetBuffer()
        {
            MemoryStream mem = new MemoryStream();
            // The four-byte Annex B start code placed before each NAL unit.
            byte[] NalDelim = { 0, 0, 0, 1 };
            // Only the first SPS and first PPS are emitted; with both lists empty the buffer is
            // empty.
            if (SequenceParameterSets.Count > 0)
            {
                mem.Write(NalDelim, 0, NalDelim.Length);
                byte[] sps = SequenceParameterSets.First();
                mem.Write(sps, 0, sps.Length);
            }
            if (PictureParameterSets.Count > 0)
            {
                mem.Write(NalDelim, 0, NalDelim.Length);
                byte[] pps = PictureParameterSets.First();
                mem.Write(pps, 0, pps.Length);
            }

            return mem.ToOffsetBuffer();
        }
    }
}
