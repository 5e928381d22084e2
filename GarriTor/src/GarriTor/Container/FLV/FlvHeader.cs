/*
 * Builds the 13-byte start of an FLV file, written big-endian: the signature text, a version byte,
 * a flags byte for audio and video, the header length, and the first previous-tag-size field.
 * FlvHelper supplies the byte writers. Each writer advances an index passed by ref, so successive
 * calls append in order. The Flv* variants write a type-marker byte before the value.
 */
using System;
using System.Runtime.CompilerServices;

namespace GarriTor.Container.FLV
{
    public class FlvHeader
    {
        public int DataOffset;
        public bool HasAudio;
        public bool HasVideo;
        public string Id;
        public int PreviousTag;
        public byte Version;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FlvHeader()
        {
            // These defaults give a 9-byte header (3 signature + 1 version + 1 flags + 4 offset).
            // The size field that follows is zero because no tag comes before the first one.
            this.Version = 1;
            this.DataOffset = 9;
            this.PreviousTag = 0;
            this.Id = "FLV";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] CompileBuffer()
        {
            // 13 is the 9 header bytes plus 4 for PreviousTag. The writes below fill it exactly
            // when Id has three characters.
            byte[] buffer = new byte[13];
            uint offset = 0;
            byte a = 0;

            // In the flags byte, value 4 marks audio and 1 marks video, so a file with both gets
            // 5.
            if (this.HasAudio == true)
                a = (byte)(a | 4);

            if (this.HasVideo == true)
                a = (byte)(a | 1);

            FlvHelper.Write(buffer, ref offset, this.Id);
            FlvHelper.Write(buffer, ref offset, this.Version);
            FlvHelper.Write(buffer, ref offset, a);
            // The int overload writes four big-endian bytes, so 9 becomes 00 00 00 09.
            FlvHelper.Write(buffer, ref offset, this.DataOffset);
            FlvHelper.Write(buffer, ref offset, this.PreviousTag);

            return buffer;
        }
    }

    internal static class FlvHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Write(byte[] buffer, ref uint index, byte token)
        {
            buffer[index++] = token;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Write(byte[] buffer, ref uint index, char token)
        {
            // Each char is cut to its low 8 bits, so only characters up to U+00FF keep their
            // value.
            Write(buffer, ref index, (byte)token);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Write16(byte[] buffer, ref uint index, int token)
        {
            // Writes the low 16 bits, high byte first, and drops any higher bits: 0x12345 gives 23
            // 45.
            Write(buffer, ref index, (byte)((token >> 8) & 0xFF));
            Write(buffer, ref index, (byte)((token >> 0) & 0xFF));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Write24(byte[] buffer, ref uint index, int token)
        {
            // Each wider writer emits its top byte and then delegates to the next smaller one,
            // which keeps the whole value big-endian.
            Write(buffer, ref index, (byte)((token >> 16) & 0xFF));
            Write16(buffer, ref index, token);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Write32(byte[] buffer, ref uint index, int token)
        {
            Write(buffer, ref index, (byte)((token >> 24) & 0xFF));
            Write24(buffer, ref index, token);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Write(byte[] buffer, ref uint index, double token)
        {
            // The double's IEEE 754 bits are written as two big-endian 32-bit halves, which gives
            // its 8-byte big-endian form. For example, 1.0 becomes 3F F0 00 00 00 00 00 00.
            long tokenLong = BitConverter.DoubleToInt64Bits(token);

            Write32(buffer, ref index, (int)(tokenLong >> 32));
            Write32(buffer, ref index, (int)(tokenLong >> 0));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Write(byte[] buffer, ref uint index, int token)
        {
            Write32(buffer, ref index, token);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Write(byte[] buffer, ref uint index, string token)
        {
            string tokenString = token as string;

            for (int i = 0; i < tokenString.Length; i++)
            {
                char c = tokenString[i];
                Write(buffer, ref index, c);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Write(byte[] buffer, ref uint index, byte[] token)
        {
            // Array.Copy throws ArgumentException if the target lacks room. The index moves only
            // after a successful copy.
            Array.Copy(token, 0, buffer, (int)index, token.Length);

            index += (uint)token.Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Write(byte[] buffer, ref uint index, byte[] token, int offset)
        {
            // Copies from offset to the end of token, so token.Length - offset bytes are written
            // and the index advances by that amount.
            Array.Copy(token, offset, buffer, (int)index, token.Length - offset);

            index += (uint)(token.Length - offset);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteArrayKeyFlvString(byte[] buffer, ref uint index, string token)
        {
            // Array keys carry a 16-bit length and no type marker. The length counts chars, which
            // equals the bytes written because each char becomes one byte.
            Write16(buffer, ref index, token.Length);
            Write(buffer, ref index, token);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteFlvString(byte[] buffer, ref uint index, string token)
        {
            // Marker 2 starts a string value, followed by its 16-bit length and then the text.
            Write(buffer, ref index, (byte)2);
            Write16(buffer, ref index, token.Length);
            Write(buffer, ref index, token);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteFlvDouble(byte[] buffer, ref uint index, double token)
        {
            // Marker 0 starts a number, followed by the 8-byte big-endian double.
            Write(buffer, ref index, (byte)0);
            Write(buffer, ref index, token);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteFlvBool(byte[] buffer, ref uint index, bool token)
        {
            // Marker 1 starts a boolean, followed by one byte: 1 for true, 0 for false.
            Write(buffer, ref index, (byte)1);
            Write(buffer, ref index, token == true ? (byte)1 : (byte)0);
        }
    }
}
