/*
 * Serializes values into a caller-supplied byte array at a running offset, which every method
 * advances through its ref parameter so that consecutive calls lay fields end to end. Multi-byte
 * integers are written big-endian by chaining WriteUInt32 to WriteUInt24 to WriteUInt16 to
 * WriteByte. The Amf helpers prefix each value with its AMF0 type marker. The array must already
 * be large enough, since writing past its end throws.
 */
using System;
using System.Linq;
using System.Text;

namespace Codec
{
    internal static class ByteWriter
    {
        public static void WriteByte(byte[] data, ref uint offset, byte value)
        {
            data[offset++] = (byte)value;
        }
        /// <summary>
        /// Keeps only the low 8 bits of the char, so characters above U+00FF lose their high byte.
        /// </summary>
        public static void WriteChar(byte[] data, ref uint offset, char value)
        {
            ByteWriter.WriteByte(data, ref offset, (byte)value);
        }
        public static void WriteUInt16(byte[] data, ref uint offset, int value)
        {
            ByteWriter.WriteByte(data, ref offset, (byte)(value >> 8 & 0xFF));
            ByteWriter.WriteByte(data, ref offset, (byte)(value & 0xFF));
        }
        /// <summary>
        /// Writes bits 16-23 here, then WriteUInt16 writes bits 8-15 and 0-7. For 0x01020304,
        /// WriteUInt32 emits 01 02 03 04 and moves offset by 4.
        /// </summary>
        public static void WriteUInt24(byte[] data, ref uint offset, int value)
        {
            ByteWriter.WriteByte(data, ref offset, (byte)(value >> 16 & 0xFF));
            ByteWriter.WriteUInt16(data, ref offset, value);
        }
        public static void WriteUInt32(byte[] data, ref uint offset, int value)
        {
            ByteWriter.WriteByte(data, ref offset, (byte)(value >> 24 & 0xFF));
            ByteWriter.WriteUInt24(data, ref offset, value);
        }
        #region WriteDouble(double value)
        /// <summary>
        /// Emits the IEEE 754 bit pattern as eight big-endian bytes, high 32 bits first and then
        /// the low 32. For example, 1.0 becomes 3F F0 00 00 00 00 00 00.
        /// </summary>
        public static void WriteDouble(byte[] data, ref uint offset, double value)
        {
            long raw = BitConverter.DoubleToInt64Bits(value);
            int word1 = (int)(raw >> 32);
            int word2 = (int)(raw);

            ByteWriter.WriteUInt32(data, ref offset, word1);
            ByteWriter.WriteUInt32(data, ref offset, word2);
        }
        #endregion
        public static void WriteInt32(byte[] data, ref uint offset, int value)
        {
            ByteWriter.WriteUInt32(data, ref offset, value);
        }

        public static void WriteStringBytes(byte[] data, ref uint offset, string str)
        {
            for (int i = 0; i < str.Length; i++)
                ByteWriter.WriteChar(data, ref offset, str[i]);
        }
        /// <summary>
        /// The 16-bit length prefix comes from ArrayHelper.MeasureText rather than str.Length, and
        /// the characters follow at one byte each.
        /// </summary>
        public static void WriteShortString(byte[] data, ref uint offset, string str)
        {
            ByteWriter.WriteUInt16(data, ref offset, ArrayHelper.MeasureText<string>(str, 499, 502));
            ByteWriter.WriteStringBytes(data, ref offset, str);
        }
        public static void WriteByteArray(byte[] arrfrom, ref uint offset, byte[] arr)
        {
            Array.Copy(arr, 0, arrfrom, offset, (arr.Length));
            offset += (uint)arr.Length;
        }
        public static void WriteByteArrayRange(byte[] arrfrom, ref uint offset, byte[] arr, int startfrom)
        {
            Array.Copy(arr, startfrom, arrfrom, offset, (arr.Length - startfrom));
            offset += (uint)(arr.Length - startfrom);
        }
        /// <summary>
        /// Writes type marker 2, then a 16-bit length, then the characters at one byte each.
        /// </summary>
        public static void WriteAmfString(byte[] data, ref uint offset, string use)
        {
            WriteByte(data, ref offset, 2);
            WriteUInt16(data, ref offset, ArrayHelper.MeasureText<string>(use, 786, 791));
            ByteWriter.WriteStringBytes(data, ref offset, use);
        }
        
        public static void WriteAmfNumber(byte[] data, ref uint offset, double num)
        {
            WriteByte(data, ref offset, 0);//Type byte
            WriteDouble(data, ref offset, num);//Number, double
        }
        public static void WriteAmfBoolean(byte[] data, ref uint offset, bool flag)
        {
            WriteByte(data, ref offset, 1);//Boolean;
            WriteByte(data, ref offset, flag ? (byte)1 : (byte)0);
        }
        [System.Security.SecuritySafeCritical]
        internal static string JoinObjects(object[] val, char key, int seed)
        {
            object ret = null;
            // Returns the concatenation only when key XOR seed equals 16, for example 'A' (65)
            // with seed 81. Any other pair yields null.
            if (((key ^ seed) - 16) == 0)
                ret = string.Concat(val);
            return ret as string;
        }
        [System.Security.SecuritySafeCritical]
        internal static string DecodeString<T>(T encoding , byte[] binaries , short key , int seed) where T : System.Text.Encoding
        {
            object ret = null;
            // Decodes only when key XOR seed equals 125; otherwise the result is null.
            if (((key ^ seed) - 125) == 0)
                ret = encoding.GetString(binaries);
            return (string)ret;
        }
    }
}
