#pragma warning disable 1591

using System;

namespace GarriTor.MP4Toolkit
{
    //ISO 14496 Part 1 Systems
    //7.2.3 ES_Descriptor Syntax
    public class EsDescriptor : BaseDescriptor
    {
        public Byte StreamPriority = 16;
        public String URLString = "";

        public ushort ES_ID;
        public ushort DependsOn_ES_ID;
        public ushort OCR_ES_ID;

        public bool StreamDependenceFlag;
        public bool URLFlag;
        public bool OCRStreamFlag;

        public EsDescriptor(BaseDescriptor bd)
            : base(bd)
        {
            ES_ID = Reader.ReadUShort();
            byte a = Reader.ReadByte();

            // Bits 7, 6 and 5 are the flags and bits 0 to 4 the priority: 0xA3 sets stream
            // dependence and OCR, clears URL, and gives priority 3.
            StreamDependenceFlag = ((a >> 7) & 0x1) == 1 ? true : false;
            URLFlag = ((a >> 6) & 0x1) == 1 ? true : false;
            OCRStreamFlag = ((a >> 5) & 0x1) == 1 ? true : false;
            StreamPriority = (byte)(a & 0x1f);

            if (StreamDependenceFlag)
            {
                DependsOn_ES_ID = Reader.ReadUShort();
            }

            if (URLFlag)
            {
                byte len = Reader.ReadByte();
                // A zero length byte leaves URLString at its empty default.
                if (len > 0)
                {
                    var data = Reader.ReadBuffer(len);
                    URLString = System.Text.Encoding.UTF8.GetString((byte[])data);
                }
            }

            if (OCRStreamFlag)
            {
                OCR_ES_ID = Reader.ReadUShort();
            }
        }

        public EsDescriptor()
            : base(DescriptorTag.ES_DescrTag)
        {
            StreamPriority = 16;
            URLString = "";
        }

        public override MP4StreamWriter WriteDescriptor(MP4StreamWriter hostWriter)
        {
            MP4StreamWriter writer = new MP4StreamWriter();

            writer.WriteUShort(ES_ID);
            // Priority is masked to five bits, so 40 is written as 8, while the default of 16 fits
            // unchanged.
            byte a = (byte)((StreamPriority & 0x1f));
            Utility.SetBit(ref a, 7, StreamDependenceFlag);
            Utility.SetBit(ref a, 6, URLFlag);
            Utility.SetBit(ref a, 5, OCRStreamFlag);
            writer.WriteByte(a);

            if (StreamDependenceFlag)
                writer.WriteUShort(DependsOn_ES_ID);

            if (URLFlag)
            {
                // The length prefix counts UTF-8 bytes, not characters, so a character that
                // encodes to two bytes counts as 2.
                int utf8Len = Utility.GetUTF8Length(URLString);
                writer.WriteByte((byte)utf8Len);

                if (utf8Len > 0)
                    writer.WriteStringUTF8(URLString);
            }

            if (OCRStreamFlag)
                writer.WriteUShort(OCR_ES_ID);

            writer.ReadFrom(hostWriter);

            return base.WriteDescriptor(writer);
        }
    }
}
