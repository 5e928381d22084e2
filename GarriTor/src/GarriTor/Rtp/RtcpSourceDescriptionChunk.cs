/*
 * Holds one RTCP source description chunk, made of a 32-bit source identifier and optional text
 * items, and converts it to and from wire bytes. ParseData reads a big-endian identifier and then
 * type, length and value items until a zero byte or the end of the buffer, leaving the caller's
 * offset after any padding to a 32-bit boundary. ToByteArray writes the identifier and each
 * non-empty item in a fixed order, followed by one zero byte, and writes no padding after it. Both
 * methods work on a buffer and offset owned by the caller and advance the offset by reference. The
 * constructor presets the CNAME to the machine name, and ToString lists the non-empty items.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;

namespace GarriTor.Rtp
{
    public class RtcpSourceDescriptionChunk
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ChunkType type;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private uint ssrc;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string cname;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string name;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string email;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string phone;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string loc;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string tool;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string note;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string priv;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string privPrefix;

        /// <summary>
        /// Because of this default, ToByteArray writes a CNAME item even when the caller sets
        /// nothing else, and ParseData keeps it when the input has no CNAME item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RtcpSourceDescriptionChunk()
        {
            // Initialize basic values
            Cname = Environment.MachineName;
        }

        /// <summary>
        /// Output is a header line with the type name, one key=value line per item that is neither
        /// null nor empty, and a closing EOF line.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendLine(string.Format("{0} : ", GetType()));
            if (!string.IsNullOrEmpty(Cname))
                builder.AppendLine("cname=" + Cname);
            if (!string.IsNullOrEmpty(Name))
                builder.AppendLine("name=" + Name);
            if (!string.IsNullOrEmpty(Email))
                builder.AppendLine("email=" + Email);
            if (!string.IsNullOrEmpty(Phone))
                builder.AppendLine("phone=" + Phone);
            if (!string.IsNullOrEmpty(Loc))
                builder.AppendLine("loc=" + Loc);
            if (!string.IsNullOrEmpty(Tool))
                builder.AppendLine("tool=" + Tool);
            if (!string.IsNullOrEmpty(Note))
                builder.AppendLine("note=" + Note);
            if (!string.IsNullOrEmpty(Priv))
                builder.AppendLine("priv=" + Priv);
            if (!string.IsNullOrEmpty(PrivPrefix))
                builder.AppendLine("privprefix=" + PrivPrefix);
            builder.AppendLine(string.Format("EOF {0} ", GetType()));
            return builder.ToString();
        }

        /// <summary>
        /// Reads four bytes most significant first and advances offset by 4. For example, bytes 12
        /// 34 56 78 (hex) give 0x12345678. Fewer than four remaining bytes make the array access
        /// throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private uint GetUint(byte[] buffer, ref uint offset)
        {
            uint m1 = (uint)buffer[offset++] << 24;
            uint m2 = (uint)buffer[offset++] << 16;
            uint m3 = (uint)buffer[offset++] << 8;
            uint m4 = (uint)buffer[offset++];
            return m1 | m2 | m3 | m4;
        }

        /// <summary>
        /// Inverse of GetUint: writes most significant byte first and advances offset by 4. For
        /// example, 0x0A0B0C0D is written as 0A 0B 0C 0D.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetUInt(byte[] buffer, ref uint offset, uint value)
        {
            buffer[offset++] = (byte)(value >> 24 & 0xFF);
            buffer[offset++] = (byte)(value >> 16 & 0xFF);
            buffer[offset++] = (byte)(value >> 8 & 0xFF);
            buffer[offset++] = (byte)(value & 0xFF);
        }

        /// <summary>
        /// Expects offset at the start of a chunk. Each recognised item overwrites its field, so a
        /// later duplicate wins, and fields with no item in the input keep their previous values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ParseData(byte[] buffer, ref uint offset)
        {
            Ssrc = GetUint(buffer, ref offset);
            // If the buffer ends before a zero byte is found, the loop exits with offset at the
            // end of the buffer and no alignment is applied.
            while (offset < buffer.Length)
            {
                // Iterate until null char (might contain more than one)
                if (buffer[offset] == 0) // finished
                {
                    // Example: the identifier takes bytes 0 to 3, items fill 4 to 8 and the zero
                    // byte sits at 9. Offset becomes 10, 10 % 4 is 2, so 2 more bytes are skipped
                    // and the next chunk starts at 12.
                    offset += 1;// increment one for the null char
                                // align on a 32 bit boundary
                    if (offset % 4 != 0) // check if already at boundary or not
                        offset += (4 - (offset % 4)); // calculate correct alignment
                    break;
                }
                // Type and length are single octets, so one item value never exceeds 255 bytes.
                type = (ChunkType)buffer[offset++];
                // Ignore overflows:
                uint length = buffer[offset++];
                // When the declared length runs past the buffer, parsing stops with offset just
                // after the length byte, and the item is not read.
                if (length + offset > buffer.Length)
                    break;
                // Types with no case here are not decoded, but the shared advance at the end of
                // the loop still skips their value.
                switch (type)
                {
                    case ChunkType.SdesCname:
                        // Length counts UTF-8 bytes, not characters.
                        Cname = Encoding.UTF8.GetString(buffer, (int)offset, (int)length);
                        break;
                    case ChunkType.SdesName:
                        Name = Encoding.UTF8.GetString(buffer, (int)offset, (int)length);
                        break;
                    case ChunkType.SdesEmail:
                        Email = Encoding.UTF8.GetString(buffer, (int)offset, (int)length);
                        break;
                    case ChunkType.SdesPhone:
                        Phone = Encoding.UTF8.GetString(buffer, (int)offset, (int)length);
                        break;
                    case ChunkType.SdesLoc:
                        Loc = Encoding.UTF8.GetString(buffer, (int)offset, (int)length);
                        break;
                    case ChunkType.SdesTool:
                        Tool = Encoding.UTF8.GetString(buffer, (int)offset, (int)length);
                        break;
                    case ChunkType.SdesNote:
                        Note = Encoding.UTF8.GetString(buffer, (int)offset, (int)length);
                        break;
                    case ChunkType.SdesPriv:
                        // Saves the start of the value so the shared advance skips the whole item
                        // by its declared length, however far the prefix split moved offset.
                        uint temp = offset; // Store off
                        if (length > 0)
                        {
                            // The first value byte gives the prefix length; the prefix text
                            // follows it directly.
                            uint prefLength = buffer[offset++];
                            // The prefix must be shorter than the whole item because the item also
                            // holds the prefix-length byte. Otherwise neither Priv nor PrivPrefix
                            // is changed.
                            if (prefLength < length && (ulong)offset + length <= (ulong)buffer.Length)
                            {
                                PrivPrefix = Encoding.UTF8.GetString(buffer, (int)offset, (int)prefLength);
                                offset += prefLength;
                                // The item length counts the prefix-length octet too.
                                uint privLength = length - prefLength - 1;
                                // Example: item length 6 and prefix length 2 leave 6 - 2 - 1 = 3
                                // bytes for the value.
                                Priv = Encoding.UTF8.GetString(buffer, (int)offset, (int)privLength);
                            }
                        }
                        // Restores offset to the start of the value; the advance below then moves
                        // it past the item.
                        offset = temp; // set back for normal skipping
                        break;
                }
                // Skips the value of every item, including types with no case above.
                offset += length;
            }
        }

        /// <summary>
        /// The buffer must have room from offset for the whole encoded chunk, since array indexing
        /// is the only bounds check. The order is CNAME, NAME, EMAIL, PHONE, LOC, TOOL, NOTE, PRIV,
        /// and null or empty items are skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ToByteArray(byte[] buffer, ref uint offset)
        {
            // The identifier comes first, most significant byte first, matching what ParseData
            // reads back.
            SetUInt(buffer, ref offset, Ssrc);
            if (!string.IsNullOrEmpty(Cname))
            {
                // Example: Cname "host1" is written as the type byte, the length 05 and the five
                // text bytes, which advances offset by 7.
                byte[] CnameBytes = Encoding.UTF8.GetBytes(Cname);
                buffer[offset++] = (byte)ChunkType.SdesCname;
                // The length byte counts encoded bytes, so a two-byte UTF-8 character counts as 2.
                buffer[offset++] = (byte)CnameBytes.Length;
                Array.Copy(CnameBytes, 0, buffer, (int)offset, CnameBytes.Length);
                offset += (uint)CnameBytes.Length;
            }
            if (!string.IsNullOrEmpty(Name))
            {
                byte[] NameBytes = Encoding.UTF8.GetBytes(Name);
                buffer[offset++] = (byte)ChunkType.SdesName;
                buffer[offset++] = (byte)NameBytes.Length;
                Array.Copy(NameBytes, 0, buffer, (int)offset, NameBytes.Length);
                offset += (uint)NameBytes.Length;
            }
            if (!string.IsNullOrEmpty(Email))
            {
                byte[] EmailBytes = Encoding.UTF8.GetBytes(Email);
                buffer[offset++] = (byte)ChunkType.SdesEmail;
                buffer[offset++] = (byte)EmailBytes.Length;
                Array.Copy(EmailBytes, 0, buffer, (int)offset, EmailBytes.Length);
                offset += (uint)EmailBytes.Length;
            }
            if (!string.IsNullOrEmpty(Phone))
            {
                byte[] PhoneBytes = Encoding.UTF8.GetBytes(Phone);
                buffer[offset++] = (byte)ChunkType.SdesPhone;
                buffer[offset++] = (byte)PhoneBytes.Length;
                Array.Copy(PhoneBytes, 0, buffer, (int)offset, PhoneBytes.Length);
                offset += (uint)PhoneBytes.Length;
            }
            if (!string.IsNullOrEmpty(Loc))
            {
                byte[] LocBytes = Encoding.UTF8.GetBytes(Loc);
                buffer[offset++] = (byte)ChunkType.SdesLoc;
                buffer[offset++] = (byte)LocBytes.Length;
                Array.Copy(LocBytes, 0, buffer, (int)offset, LocBytes.Length);
                offset += (uint)LocBytes.Length;
            }
            if (!string.IsNullOrEmpty(Tool))
            {
                byte[] ToolBytes = Encoding.UTF8.GetBytes(Tool);
                buffer[offset++] = (byte)ChunkType.SdesTool;
                buffer[offset++] = (byte)ToolBytes.Length;
                Array.Copy(ToolBytes, 0, buffer, (int)offset, ToolBytes.Length);
                offset += (uint)ToolBytes.Length;
            }
            if (!string.IsNullOrEmpty(Note))
            {
                byte[] NoteBytes = Encoding.UTF8.GetBytes(Note);
                buffer[offset++] = (byte)ChunkType.SdesNote;
                buffer[offset++] = (byte)NoteBytes.Length;
                Array.Copy(NoteBytes, 0, buffer, (int)offset, NoteBytes.Length);
                offset += (uint)NoteBytes.Length;
            }
            // A PRIV item is written only when both value and prefix are non-empty; if either is
            // missing, the item is omitted.
            if (!string.IsNullOrEmpty(Priv) && !string.IsNullOrEmpty(PrivPrefix))
            {
                byte[] PrivBytes = Encoding.UTF8.GetBytes(Priv);
                byte[] PrivPrefixBytes = Encoding.UTF8.GetBytes(PrivPrefix);
                // Example: prefix "ab" and value "xyz" give the type byte, length 1 + 2 + 3 = 6,
                // prefix length 2, then the five text bytes. ParseData splits these back into a
                // 2-byte prefix and a 3-byte value.
                buffer[offset++] = (byte)ChunkType.SdesPriv;
                // This length byte counts the prefix-length byte that comes next, the prefix and
                // the value (RFC 3550 6.5.8).
                buffer[offset++] = (byte)(1 + PrivPrefixBytes.Length + PrivBytes.Length);
                buffer[offset++] = (byte)PrivPrefixBytes.Length;
                Array.Copy(PrivPrefixBytes, 0, buffer, (int)offset, PrivPrefixBytes.Length);
                offset += (uint)PrivPrefixBytes.Length;
                Array.Copy(PrivBytes, 0, buffer, (int)offset, PrivBytes.Length);
                offset += (uint)PrivBytes.Length;
            }
            // Single zero byte ending the item list; ParseData stops at it. No alignment padding
            // follows.
            buffer[offset++] = 0;
        }

        /// <summary>
        /// Source identifier, carried as the first four bytes of the chunk.
        /// </summary>
        public uint Ssrc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ssrc;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ssrc = value;
            }
        }

        /// <summary>
        /// Null and empty values are both treated as absent by ToByteArray and ToString, and the
        /// same holds for the other text items.
        /// </summary>
        public string Cname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return cname;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                cname = value;
            }
        }

        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return name;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                name = value;
            }
        }

        public string Email
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return email;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                email = value;
            }
        }

        public string Phone
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return phone;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                phone = value;
            }
        }

        public string Loc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return loc;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                loc = value;
            }
        }

        public string Tool
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tool;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                tool = value;
            }
        }

        public string Note
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return note;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                note = value;
            }
        }
        /// <summary>
        /// Written only together with a non-empty PrivPrefix; ParseData sets both from the same
        /// PRIV item.
        /// </summary>
        public string Priv
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return priv;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                priv = value;
            }
        }
        public string PrivPrefix
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return privPrefix;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                privPrefix = value;
            }
        }
    }
}
