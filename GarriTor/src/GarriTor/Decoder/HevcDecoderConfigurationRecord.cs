using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace GarriTor.Decoder
{
    /// <summary>
    /// The parameter set units of one NAL unit type in an HEVC decoder configuration record.
    /// </summary>
    public class HevcNalGroup
    {
        public bool ArrayCompleteness { get; set; } = true;

        public HevcNalType NalUnitType { get; set; }

        public List<H265NalUnit> Nals { get; } = new List<H265NalUnit>();

        /// <summary>
        /// The first unit added sets the group's type.
        /// </summary>
        public void AddNal(H265NalUnit nal)
        {
            if (Nals.Count == 0)
                NalUnitType = nal.NalType;
            Nals.Add(nal);
        }
    }

    /// <summary>
    /// The HEVC decoder configuration record (the hvcC box body of ISO/IEC 14496-15).
    /// </summary>
    public class HevcDecoderConfigurationRecord
    {
        public byte ConfigurationVersion { get; set; } = 1;
        public byte GeneralProfileSpace { get; set; }
        public bool GeneralTierFlag { get; set; }
        public byte GeneralProfileIdc { get; set; }
        public uint GeneralProfileCompatibilityFlags { get; set; }
        public ulong GeneralConstraintIndicatorFlags { get; set; }
        public byte GeneralLevelIdc { get; set; }
        public ushort MinSpatialSegmentationIdc { get; set; }
        public byte ParallelismType { get; set; }
        public byte ChromaFormat { get; set; } = 1;
        public byte BitDepthLumaMinus8 { get; set; }
        public byte BitDepthChromaMinus8 { get; set; }
        public ushort AvgFrameRate { get; set; }
        public byte ConstantFrameRate { get; set; }
        public byte NumTemporalLayers { get; set; } = 1;
        public bool TemporalIdNested { get; set; }
        public byte LengthSizeMinusOne { get; set; } = 3;
        public List<HevcNalGroup> NalGroups { get; } = new List<HevcNalGroup>();

        public long ContentSize
        {
            get { return 23 + NalGroups.Sum(g => 3 + g.Nals.Sum(n => 2 + n.Payload.Buffer.Count)); }
        }

        /// <summary>
        /// Groups the VPS, SPS and PPS units (in that order) and takes the profile, level, chroma
        /// format and bit depths from the first SPS.
        /// </summary>
        public static HevcDecoderConfigurationRecord CreateFromParameterSet(List<H265NalUnit> nals)
        {
            var record = new HevcDecoderConfigurationRecord();
            foreach (HevcNalType type in new[] { HevcNalType.VpsNut, HevcNalType.SpsNut, HevcNalType.PpsNut })
            {
                var group = new HevcNalGroup();
                foreach (H265NalUnit nal in nals.Where(n => n.NalType == type))
                    group.AddNal(nal);
                if (group.Nals.Count > 0)
                    record.NalGroups.Add(group);
            }

            H265SequenceParameterSet sps = new H265ParameterSet(nals).GetMetrics()?.SequenceParameterSet;
            if (sps != null)
            {
                H265ProfileGeneral profile = sps.GeneralProfile;
                record.GeneralProfileSpace = (byte)profile.ProfileSpace;
                record.GeneralTierFlag = profile.TierFlag;
                record.GeneralProfileIdc = (byte)profile.ProfileIdc;
                uint compatibility = 0;
                for (int j = 0; j < 32; j++)
                    compatibility = (compatibility << 1) | (profile.ProfileCompatibilityFlag[j] ? 1u : 0u);
                record.GeneralProfileCompatibilityFlags = compatibility;
                record.GeneralConstraintIndicatorFlags = (profile.ProgressiveSourceFlag ? 1ul << 47 : 0) | (profile.InterlacedSourceFlag ? 1ul << 46 : 0)
                    | (profile.NonPackedConstraintFlag ? 1ul << 45 : 0) | (profile.FrameOnlyConstraintflag ? 1ul << 44 : 0);
                record.GeneralLevelIdc = (byte)profile.LevelIdc;
                record.ChromaFormat = (byte)sps.ChromaFormatIdc;
                record.BitDepthLumaMinus8 = (byte)sps.BitDepthLumaMinus8;
                record.BitDepthChromaMinus8 = (byte)sps.BitDepthChromaMinus8;
                record.NumTemporalLayers = (byte)(sps.MaxSubLayersMinus1 + 1);
                record.TemporalIdNested = sps.TemporalIdNestingFlag;
            }
            return record;
        }

        /// <summary>
        /// Parses a record; throws EndOfStreamException when the data is cut short.
        /// </summary>
        public static HevcDecoderConfigurationRecord Create(byte[] data)
        {
            var reader = new BinaryReader(new MemoryStream(data));
            var record = new HevcDecoderConfigurationRecord { ConfigurationVersion = reader.ReadByte() };
            byte b = reader.ReadByte();
            record.GeneralProfileSpace = (byte)(b >> 6);
            record.GeneralTierFlag = (b & 0x20) != 0;
            record.GeneralProfileIdc = (byte)(b & 0x1F);
            record.GeneralProfileCompatibilityFlags = (uint)ReadBigEndian(reader, 4);
            record.GeneralConstraintIndicatorFlags = ReadBigEndian(reader, 6);
            record.GeneralLevelIdc = reader.ReadByte();
            record.MinSpatialSegmentationIdc = (ushort)(ReadBigEndian(reader, 2) & 0x0FFF);
            record.ParallelismType = (byte)(reader.ReadByte() & 0x03);
            record.ChromaFormat = (byte)(reader.ReadByte() & 0x03);
            record.BitDepthLumaMinus8 = (byte)(reader.ReadByte() & 0x07);
            record.BitDepthChromaMinus8 = (byte)(reader.ReadByte() & 0x07);
            record.AvgFrameRate = (ushort)ReadBigEndian(reader, 2);
            b = reader.ReadByte();
            record.ConstantFrameRate = (byte)(b >> 6);
            record.NumTemporalLayers = (byte)((b >> 3) & 0x07);
            record.TemporalIdNested = (b & 0x04) != 0;
            record.LengthSizeMinusOne = (byte)(b & 0x03);
            int arrays = reader.ReadByte();
            for (int i = 0; i < arrays; i++)
            {
                b = reader.ReadByte();
                var group = new HevcNalGroup { ArrayCompleteness = (b & 0x80) != 0, NalUnitType = (HevcNalType)(b & 0x3F) };
                int count = (int)ReadBigEndian(reader, 2);
                for (int j = 0; j < count; j++)
                {
                    int length = (int)ReadBigEndian(reader, 2);
                    byte[] nal = reader.ReadBytes(length);
                    if (nal.Length < length)
                        throw new EndOfStreamException();
                    group.Nals.Add(new H265NalUnit(new MediaBuffer<byte>(new OffsetBuffer<byte>(nal)), group.NalUnitType));
                }
                record.NalGroups.Add(group);
            }
            return record;
        }

        public void WriteTo(Stream stream)
        {
            stream.WriteByte(ConfigurationVersion);
            stream.WriteByte((byte)((GeneralProfileSpace << 6) | (GeneralTierFlag ? 0x20 : 0) | (GeneralProfileIdc & 0x1F)));
            WriteBigEndian(stream, GeneralProfileCompatibilityFlags, 4);
            WriteBigEndian(stream, GeneralConstraintIndicatorFlags, 6);
            stream.WriteByte(GeneralLevelIdc);
            WriteBigEndian(stream, 0xF000u | MinSpatialSegmentationIdc, 2);
            stream.WriteByte((byte)(0xFC | ParallelismType));
            stream.WriteByte((byte)(0xFC | ChromaFormat));
            stream.WriteByte((byte)(0xF8 | BitDepthLumaMinus8));
            stream.WriteByte((byte)(0xF8 | BitDepthChromaMinus8));
            WriteBigEndian(stream, AvgFrameRate, 2);
            stream.WriteByte((byte)((ConstantFrameRate << 6) | ((NumTemporalLayers & 0x07) << 3) | (TemporalIdNested ? 0x04 : 0) | (LengthSizeMinusOne & 0x03)));
            stream.WriteByte((byte)NalGroups.Count);
            foreach (HevcNalGroup group in NalGroups)
            {
                stream.WriteByte((byte)((group.ArrayCompleteness ? 0x80 : 0) | ((int)group.NalUnitType & 0x3F)));
                WriteBigEndian(stream, (ulong)group.Nals.Count, 2);
                foreach (H265NalUnit nal in group.Nals)
                {
                    OffsetBuffer<byte> payload = nal.Payload.Buffer;
                    WriteBigEndian(stream, (ulong)payload.Count, 2);
                    stream.Write(payload.Array, payload.Offset, payload.Count);
                }
            }
        }

        /// <summary>
        /// The serialised record, as stored in an hvcC box.
        /// </summary>
        public OffsetBuffer<byte> ToOffsetBuffer()
        {
            var stream = new MemoryStream();
            WriteTo(stream);
            return new OffsetBuffer<byte>(stream.ToArray());
        }

        /// <summary>
        /// Every parameter set unit, group by group, each after a 00 00 00 01 start code.
        /// </summary>
        public OffsetBuffer<byte> ToSpsPpsVpsOffsetBuffer()
        {
            var stream = new MemoryStream();
            foreach (H265NalUnit nal in NalGroups.SelectMany(g => g.Nals))
            {
                stream.Write(new byte[] { 0, 0, 0, 1 }, 0, 4);
                stream.Write(nal.Payload.Buffer.Array, nal.Payload.Buffer.Offset, nal.Payload.Buffer.Count);
            }
            return new OffsetBuffer<byte>(stream.ToArray());
        }

        private static ulong ReadBigEndian(BinaryReader reader, int bytes)
        {
            ulong value = 0;
            for (int i = 0; i < bytes; i++)
                value = (value << 8) | reader.ReadByte();
            return value;
        }

        private static void WriteBigEndian(Stream stream, ulong value, int bytes)
        {
            for (int i = bytes - 1; i >= 0; i--)
                stream.WriteByte((byte)(value >> (8 * i)));
        }
    }
}
