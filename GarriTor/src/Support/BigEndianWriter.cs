/*
 * Serializes values into a caller-supplied byte array, most significant byte first, and advances a
 * shared position cursor by each byte written. Wider integers are built by chaining narrower
 * writers, so every multi-byte value passes through WriteByte. The tagged helpers put a type
 * marker byte first, matching the AMF0 encodings for number, boolean and string. The caller must
 * size the array, since writing past its end throws.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using GarriTor;
using GarriTor.Rtp;

namespace Support
{
    static class BigEndianWriter
    {
        /// <summary>
        /// Every writer ends up here: the value lands at the cursor, and then the cursor moves on
        /// by one.
        /// </summary>
        public static void WriteByte(byte[] buffer, ref uint position, byte value) { buffer[position++] = value; }
        /// <summary>
        /// The cast keeps only the low eight bits of the character.
        /// </summary>
        public static void WriteChar(byte[] buffer, ref uint position, char value) { WriteByte(buffer, ref position, (byte)value); }
        public static void WriteInt16(byte[] buffer, ref uint position, int value) { WriteByte(buffer, ref position, (byte)((value >> 8) & 0xFF)); WriteByte(buffer, ref position, (byte)(value & 0xFF)); }
        /// <summary>
        /// Writes bits 16 to 23 and then hands the low 16 bits to WriteInt16. WriteInt32 adds the
        /// top byte the same way, so 0x01020304 yields 01 02 03 04.
        /// </summary>
        public static void WriteInt24(byte[] buffer, ref uint position, int value) { WriteByte(buffer, ref position, (byte)((value >> 16) & 0xFF)); WriteInt16(buffer, ref position, value); }
        public static void WriteInt32(byte[] buffer, ref uint position, int value) { WriteByte(buffer, ref position, (byte)((value >> 24) & 0xFF)); WriteInt24(buffer, ref position, value); }
        public static void WriteDouble(byte[] buffer, ref uint position, double value)
        {
            // The IEEE 754 bit pattern is written as two 32-bit halves, high half first, so 1.0
            // becomes 3F F0 00 00 00 00 00 00.
            long bits = BitConverter.DoubleToInt64Bits(value);
            WriteInt32(buffer, ref position, (int)((bits >> 32) & 0xFFFFFFFF));
            WriteInt32(buffer, ref position, (int)(bits & 0xFFFFFFFF));
        }
        public static void WriteInteger(byte[] buffer, ref uint position, int value) { WriteInt32(buffer, ref position, value); }
        public static void WriteString(byte[] buffer, ref uint position, string value) { foreach (char ch in value) WriteChar(buffer, ref position, ch); }
        public static void WriteBytes(byte[] buffer, ref uint position, byte[] value) { Array.Copy(value, 0, buffer, position, value.Length); position += (uint)value.Length; }
        /// <summary>
        /// Copies from start through to the end of value and advances the cursor by that count.
        /// </summary>
        public static void WriteBytesFrom(byte[] buffer, ref uint position, byte[] value, int start) { Array.Copy(value, start, buffer, position, value.Length - start); position += (uint)(value.Length - start); }
        /// <summary>
        /// The 16-bit prefix counts characters, and only the low 16 bits of the length are kept.
        /// </summary>
        public static void WriteLengthPrefixedString(byte[] buffer, ref uint position, string value) { WriteInt16(buffer, ref position, value.Length); WriteString(buffer, ref position, value); }
        public static void WriteTaggedString(byte[] buffer, ref uint position, string value) { WriteByte(buffer, ref position, 0x02); WriteInt16(buffer, ref position, value.Length); WriteString(buffer, ref position, value); }
        public static void WriteTaggedDouble(byte[] buffer, ref uint position, double value) { WriteByte(buffer, ref position, 0x00); WriteDouble(buffer, ref position, value); }
        /// <summary>
        /// Marker 0x01 is followed by one byte: 0x01 for true and 0x00 for false.
        /// </summary>
        public static void WriteBoolean(byte[] buffer, ref uint position, bool value) { WriteByte(buffer, ref position, 0x01); WriteByte(buffer, ref position, value ? (byte)0x01 : (byte)0x00); }

        /// <summary>
        /// Auto layout lets the runtime choose the order of the three fields.
        /// </summary>
        [StructLayout(LayoutKind.Auto)] internal struct ModeSet { internal RTP2190Modes Modes; internal RTP2190_ModeA ModeA; internal RTP2190_ModeB ModeB; }
    }
}
