/*
 * Parses and writes a full box that holds a 16-bit language code and a zero-terminated text.
 */
using System.Text;
using GarriTor.MP4Toolkit;

namespace Support
{
    /// <summary>
    /// Caja con un código de idioma y un texto terminado en cero.
    /// </summary>
    internal sealed class LocalizedTextBox : FullBox
    {
        public ushort LanguageCode;
        public string Text;

        public LocalizedTextBox(Box box)
            : base(box)
        {
            LanguageCode = reader.ReadUShort();
            // Reading stops at the bytes left in the box payload.
            byte[] data = reader.ReadZeroTerminatedByteArraySafe((int)(SizeWithoutHeader - BytesRead));
            // A leading FE FF mark selects big-endian UTF-16 and is skipped; otherwise the bytes
            // are read as UTF-8.
            if (data[0] == 0xFE && data[1] == 0xFF)
            {
                Text = Encoding.BigEndianUnicode.GetString(data, 2, data.Length - 2);
                return;
            }
            Text = Encoding.UTF8.GetString(data);
        }

        public override MP4StreamWriter WriteBox(MP4StreamWriter hostWriter)
        {
            MP4StreamWriter wrt = new MP4StreamWriter();
            wrt.WriteUShort(LanguageCode);
            // Output is always UTF-8, so text that was read as UTF-16 changes encoding when
            // written.
            wrt.WriteStringUTF8ZeroTerminated(Text);
            wrt.ReadFrom(hostWriter);
            return base.WriteBox(wrt);
        }
    }
}
