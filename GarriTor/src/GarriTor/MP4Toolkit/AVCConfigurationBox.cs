/*
 * Reads and writes the avcC box, which carries an AVC decoder configuration record. The box-based
 * constructor copies the box's remaining payload into the record's Data and then parses that copy
 * field by field into AVCDecoderConfigurationRecord. The parameterless constructor leaves the
 * record at its defaults. WriteBox writes the record's fields into a fresh writer in the same
 * order they are read, then passes that writer to the base class to frame as a box.
 */
using System;
using System.IO;

namespace GarriTor.MP4Toolkit
{
    public class AVCConfigurationBox : Box
    {
        /// <summary>
        /// Filled by the reading constructor or left at its defaults, and the only source of field
        /// values for WriteBox.
        /// </summary>
        public AVCDecoderConfigurationRecord AVCConfig = new AVCDecoderConfigurationRecord();

        public AVCConfigurationBox(Box box)
            : base(box)
        {
            ReadDebugData();

            // The whole remaining payload is copied first, so the field parsing below works on its
            // own stream. The box's reader has then moved past the payload no matter how much of
            // it the inner parse consumes.
            AVCConfig.Data = this.reader.ReadBuffer(BytesRemaining);
            MemoryStream tmp_ms = new MemoryStream(AVCConfig.Data);
            MP4StreamReader reader = new MP4StreamReader(tmp_ms);

            //configurationVersion
            AVCConfig.ConfigurationVersion = reader.ReadByte();
            AVCConfig.AVCProfileIndication = reader.ReadByte();
            AVCConfig.ProfileCompatibility = reader.ReadByte();
            AVCConfig.AVCLevelIndication = reader.ReadByte();

            byte temp_byte = reader.ReadByte();
            // Only the low two bits are kept, as the NAL length-field size minus one. A byte of
            // 0xFF gives 3 + 1 = 4.
            AVCConfig.LengthSize = (byte)((temp_byte & 0x3) + 1);

            // Only the low five bits count SPS entries, so 0xE1 means one SPS.
            byte numOfSequenceParameterSets = (byte)(reader.ReadByte() & 0x1f) ;

            for (int i = 1; i <= numOfSequenceParameterSets; i++)
            {
                ushort sequenceParameterSetLength = reader.ReadUShort();
                byte[] nalu = reader.ReadBuffer(sequenceParameterSetLength);
                AVCConfig.SequenceParameterSets.Add(nalu as byte[]);
            }

            byte numOfPictureParameterSets = reader.ReadByte();

            for (int i = 1; i <= numOfPictureParameterSets; i++)
            {
                ushort pictureParameterSetLength = reader.ReadUShort();
                object nalu = reader.ReadBuffer(pictureParameterSetLength);
                AVCConfig.PictureParameterSets.Add(nalu as byte []);
            }
        }

        public AVCConfigurationBox()
            : base(BoxType.avcC)
        {
        }

        public override bool Parse()              
        {
            bool ret = base.Parse();
            VerifyDebugData(BoxType.avcC);

            return ret;
        }

        public override MP4StreamWriter WriteBox(MP4StreamWriter hostWriter)
        {
            MP4StreamWriter writer = new MP4StreamWriter();
            writer.WriteByte(AVCConfig.ConfigurationVersion);
            writer.WriteByte(AVCConfig.AVCProfileIndication);
            writer.WriteByte(AVCConfig.ProfileCompatibility);
            writer.WriteByte(AVCConfig.AVCLevelIndication);
            // The upper six bits are written as ones, so the default LengthSize of 4 becomes 3 |
            // 0xFC = 0xFF. The constructor masks this back to 4.
            writer.WriteByte((byte)(AVCConfig.LengthSize - 1 | 0xfc));
            // The count goes in the low five bits with the top three set, so one SPS is written as
            // 0xE1.
            writer.WriteByte((byte)(AVCConfig.SequenceParameterSets.Count | 0xe0));

            foreach (byte[] sps in AVCConfig.SequenceParameterSets)
            {
                writer.WriteUShort((ushort)sps.Length);
                writer.WriteBuffer(sps);
            }

            writer.WriteByte((byte)AVCConfig.PictureParameterSets.Count);
            foreach (byte[] pps in AVCConfig.PictureParameterSets)
            {
                writer.WriteUShort((ushort)pps.Length);
                writer.WriteBuffer(pps);
            }

            writer.ReadFrom(hostWriter);

            return base.WriteBox(writer);
        }
    }
}
