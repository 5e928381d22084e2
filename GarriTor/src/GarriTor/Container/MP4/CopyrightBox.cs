/*
 * Reads and writes a notice string with a 16-bit language field. On reading it accepts UTF-16
 * big-endian text marked by a leading byte-order mark, but it always writes UTF-8.
 */
using System.Text;

namespace GarriTor.Container.MP4
{
    internal class CopyrightBox : FullBox
    {
        public ushort Language;

        public string Notice;

        public CopyrightBox(Box box)
            : base(box)
        {
            Language = streamReader.ReadUShort();
            // The read is bounded by the bytes left in the box.
            var noticeBytes = streamReader.ReadZeroTerminatedByteArraySafe((int)(SizeExcludingHeader - LocalReaderBytesRead));
            if (noticeBytes.Length >= 2 && noticeBytes[0] == 0xfe && noticeBytes[1] == 0xff)
            {
                Notice = Encoding.BigEndianUnicode.GetString(noticeBytes, 2, noticeBytes.Length - 2);
            }
            else
            {
                Notice = Encoding.UTF8.GetString(noticeBytes);
            }

        }

        public override long ContentSize
        {
            get
            {
                // A null notice still costs one byte for the terminator, and "abc" costs 4.
                var baseLen = Notice != null ? Encoding.UTF8.GetBytes(Notice).Length + 1 : 1;
                return 2 + //Language
                       baseLen;
            }
        }

        protected override void WriteBox()
        {
            base.WriteBox();
            streamWriter.WriteUShort(Language);
            streamWriter.WriteStringUTF8ZeroTerminated(Notice);
        }
    }
}
