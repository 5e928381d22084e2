/*
 * Reads and writes the fields of an MPEG-4 ES descriptor. These are a 16-bit ES_ID and one packed
 * byte holding three flags and a 5-bit priority, followed by optional fields whose presence the
 * flags control. The parsing constructor and WriteDescriptor handle the optional fields in the
 * same order (depends-on ID, URL, OCR ID), so a round trip keeps the layout.
 */
using System.Text;

namespace GarriTor.Container.MP4
{
    public class EsDescriptor : BaseDescriptor
    {
        public ushort DependsOn_ES_ID;
        public ushort ES_ID;

        public ushort OCR_ES_ID;
        public bool OCRStreamFlag;
        public bool StreamDependenceFlag;
        public byte StreamPriority;
        public bool URLFlag;
        public string URLString;

        public EsDescriptor(BaseDescriptor bd) : base(bd)
        {
            // These defaults only hold for fields that the stream does not supply. StreamPriority
            // is always replaced by the low five bits of the flag byte.
            StreamPriority = 16;
            URLString = "";

            ES_ID = sr.ReadUShort();

            byte bt = sr.ReadByte();

            // The byte holds bit 7 = stream dependence, bit 6 = URL, bit 5 = OCR and bits 0-4 =
            // priority. For example, 0xA3 gives dependence on, URL off, OCR on and priority 3.
            StreamDependenceFlag = ((bt >> 7) & 0x01) == 1;
            URLFlag = ((bt >> 6) & 0x01) == 1;
            OCRStreamFlag = ((bt >> 5) & 0x01) == 1;
            StreamPriority = (byte)(bt & 0x1F);

            if (StreamDependenceFlag)
                DependsOn_ES_ID = sr.ReadUShort();
            if (URLFlag)
            {
                // The URL is prefixed by a one-byte length, so it is at most 255 bytes. A zero
                // length leaves URLString empty and reads nothing more.
                byte urlLength = sr.ReadByte();

                if (urlLength > 0)
                {
                    byte[] url = sr.ReadByteBuffer(urlLength);
                    URLString = System.Text.Encoding.UTF8.GetString(url);
                }
            }

            if (OCRStreamFlag) OCR_ES_ID = sr.ReadUShort();
        }

        public EsDescriptor() : base(DescriptorTag.ES_DescrTag)
        {
            StreamPriority = 16;
            URLString = "";
        }

        public override MP4StreamWriter WriteDescriptor(MP4StreamWriter hostWriter)
        {
            MP4StreamWriter msw = new MP4StreamWriter();

            msw.WriteUShort(ES_ID);

            // Priority is masked to five bits so that it cannot collide with the flag bits set
            // just after it.
            byte streamState = (byte)(StreamPriority & 0x1F);
            Utility.SetBit(ref streamState, 7, StreamDependenceFlag);
            Utility.SetBit(ref streamState, 6, URLFlag);
            Utility.SetBit(ref streamState, 5, OCRStreamFlag);

            msw.WriteByte(streamState);

            if (StreamDependenceFlag)
                msw.WriteUShort(DependsOn_ES_ID);

            if (URLFlag)
            {
                int urlStreamSize = Utility.GetUtf8Length(URLString);
                // The length byte is the UTF-8 byte count, not the character count, to match how
                // the parser reads the URL back.
                msw.WriteByte((byte)urlStreamSize);
                if (urlStreamSize > 0)
                    msw.WriteStringUTF8(URLString);
            }

            if (OCRStreamFlag)
                msw.WriteUShort(OCR_ES_ID);

            hostWriter.WriteTo(msw);

            return base.WriteDescriptor(msw);
        }
    }
}
