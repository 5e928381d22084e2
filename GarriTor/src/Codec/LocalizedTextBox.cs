/*
 * Reads and writes a full box holding a 16-bit language code followed by zero-terminated text. The
 * text is decoded as UTF-16 big-endian when it starts with FE FF, and as UTF-8 otherwise.
 */
using System.Text;
using GarriTor.MP4Toolkit;

namespace Codec
{
    internal sealed class LocalizedTextBox : FullBox
    {
        public ushort Language;
        public string Text;

        public LocalizedTextBox(Box a) : base(a)
        {
            Language = cia.ReadUShort();

            // The read limit is the body size less Ⴀ, so the byte array never runs past the box.
            byte[] data = cia.ReadZeroTerminatedByteArraySafe((int)(SizeWithoutHeader - Ⴀ));

            // FE FF is the UTF-16 big-endian byte-order mark; the decode below skips these two
            // bytes.
            if (data.Length >= 2 &&
                data[0] == 0xFE &&
                data[1] == 0xFF
                )
            {
                Text = Encoding.BigEndianUnicode.GetString(data, 2, data.Length - 2);
            }
            else
            {
                Text = Encoding.UTF8.GetString(data);
            }
        }

        public override MP4StreamWriter WriteBox(MP4StreamWriter a)
        {
            var b = new MP4StreamWriter();
            b.WriteUShort(Language);
            // Text is written back through the UTF-8 writer, whichever encoding it was decoded
            // from.
            b.WriteStringUTF8ZeroTerminated(Text);
            b.ReadFrom(a);
            return base.WriteBox(b);
        }
    }
}
