/*
 * Extension helpers for raw byte buffers: comparing two arrays, printing bytes as uppercase hex
 * without separators or as Base64, copying a whole stream into an OffsetBuffer, and converting
 * between byte, short, int, float and bool arrays. Multi-byte conversions treat the first byte of
 * each group as the most significant, so ToShortArray and ToByteArray invert each other for an
 * even byte count. Every method is static and keeps no state between calls.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;

namespace GarriTor.Helpers
{
    public static class ArrayExtensions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsSequenceEqual(this byte[] bufferA, byte[] bufferB)
        {
            Precondition.Evaluate(bufferA != null && bufferB != null, "bufferA or bufferB is null.");
            // Arrays of different length are unequal at once. For equal lengths the loop stops at
            // the first differing byte, so the time taken depends on where the first mismatch
            // lies.
            if (bufferB != null && bufferA != null && bufferA.Length != bufferB.Length)
                return false;
            for (var i = 0; i < bufferA.Length; i++)
            {
                if (bufferA[i] != bufferB[i])
                    return false;
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToHexString(this byte[] buffer)
        {
            // BitConverter yields pairs like "0A-1B"; dropping the dashes gives "0A1B", two
            // uppercase hex digits per byte.
            return BitConverter.ToString(buffer).Replace("-", "");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToHexString(this byte[] buffer, int offset, int count)
        {
            return BitConverter.ToString(buffer, offset, count).Replace("-", "");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToHexString(this OffsetBuffer<byte> buffer)
        {
            return BitConverter.ToString(buffer.Array, buffer.Offset, buffer.Count).Replace("-", "");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToHexString(this OffsetBuffer<byte> buffer, int byteCount)
        {
            // A byteCount past the end is clamped to the buffer's Count, so asking for 100 bytes
            // of a 16-byte buffer prints all 16, starting at buffer.Offset.
            if (byteCount > buffer.Count)
            {
                byteCount = buffer.Count;
            }
            return BitConverter.ToString(buffer.Array, buffer.Offset, byteCount).Replace("-", "");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static OffsetBuffer<byte> ToOffsetBuffer(this System.IO.Stream stream)
        {
            // The stream must be seekable. Its whole content from position 0 is read into one
            // array sized by Length, then the caller's position is restored so the stream is left
            // where it was.
            var pos = stream.Position;
            stream.Position = 0;
            var buffer = new byte[stream.Length];
            stream.Read(buffer, 0, buffer.Length);
            var ob = new OffsetBuffer<byte>(buffer);
            stream.Position = pos;
            return ob;
        }

        #region Conversions

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static short[] ToShortArray(this byte[] inputBuffer, int offset, int count)
        {
            Precondition.Evaluate(count % 2 == 0, "count should be multiple of 2.");
            var result = new short[(count / 2)];
            var index = 0;
            var resultIndex = 0;
            while (index <= count - 2)
            {
                // Big-endian pairing: bytes 0x12, 0x34 become 0x1234. A high byte of 0x80 or more
                // gives a negative short once the int is cast down.
                result[resultIndex] = (short)((inputBuffer[offset + index] << 8) | inputBuffer[offset + index + 1]);
                index += 2;
                resultIndex++;
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int[] ToIntArray(this byte[] inputBuffer, int offset, int count)
        {
            Precondition.Evaluate(count % 4 == 0, "count should be multiple of 4.");
            var result = new int[(count / 4)];
            var index = 0;
            var resultIndex = 0;
            while (index <= count - 4)
            {
                // Four bytes per int with the first byte most significant, e.g. 0x00 0x00 0x01
                // 0x02 gives 258. Bytes past offset + count are never read.
                result[resultIndex] = (inputBuffer[offset + index] << 24) | (inputBuffer[offset + index + 1] << 16) | (inputBuffer[offset + index + 2] << 8) | (inputBuffer[offset + index + 3]);
                index += 4;
                resultIndex++;
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] ToByteArray(this short[] inputBuffer, int offset, int count)
        {
            var result = new byte[count * 2];
            for (var i = 0; i < count; i++)
            {
                // High byte first: -2 (0xFFFE) is written as 0xFF then 0xFE, the inverse of
                // ToShortArray.
                result[(i * 2)] = (byte)(inputBuffer[offset + i] >> 8);
                result[(i * 2) + 1] = (byte)(inputBuffer[offset + i] & 0xFF);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float[] ToFloatArrayNormalized(this short[] inputBuffer, int offset, int count)
        {
            var result = new float[count];
            for (var i = 0; i < count; i++)
            {
                // Dividing by 32768 maps the full short range onto [-1, 1): -32768 becomes -1.0
                // and 16384 becomes 0.5.
                result[i] = (float)(inputBuffer[offset + i] / 32768.0f);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float[] ToFloatArray(this short[] inputBuffer, int offset, int count)
        {
            var result = new float[count];
            for (var i = 0; i < count; i++)
            {
                // Values keep their raw magnitude and only the type changes, so 16384 stays
                // 16384.0.
                result[i] = (float)(inputBuffer[offset + i] * 1.0f);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToBase64(this byte[] inputBuffer)
        {
            return Convert.ToBase64String(inputBuffer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ToIntMask(this bool[] boolArray)
        {
            // Element i of the bool array becomes bit i of the result, so {true, false, true}
            // gives 5. More than 32 elements cannot fit in one int and are rejected.
            var bitArray = new BitArray(boolArray);
            if (bitArray.Length > 32)
                throw new ArgumentException("Argument length shall be at most 32 bits.");
            var array = new int[1];
            bitArray.CopyTo(array, 0);
            return array[0];
        }

        #endregion
    }
}
