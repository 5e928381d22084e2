using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace GarriTor.Helpers
{
    /// <summary>
    /// Conversions of numbers and times used by the readers, writers and RTP code.
    /// </summary>
    public static class NumberExtensions
    {
        /// <summary>
        /// Seconds to a TimeSpan, rounded to the nearest tick (TimeSpan.FromSeconds rounds to
        /// whole milliseconds).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TimeSpan SecondsToTimeSpanAccurate(this double seconds)
        {
            return TimeSpan.FromTicks(seconds.SecondsToTicks());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TimeSpan SecondsToTimeSpanAccurate(this ulong seconds)
        {
            return TimeSpan.FromTicks((long)seconds * TimeSpan.TicksPerSecond);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static long SecondsToTicks(this double seconds)
        {
            return (long)Math.Round(seconds * TimeSpan.TicksPerSecond);
        }

        /// <summary>
        /// Truncates to 32 bits the way an RTP timestamp wraps: the value is taken modulo 2^32
        /// instead of overflowing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ToIntSafeTrunc(this double value)
        {
            return unchecked((int)(long)Math.Truncate(value % 4294967296.0));
        }

        /// <summary>
        /// True when value lies between minimum and maximum, both included.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsInRange(this int value, int minimum, int maximum)
        {
            return value >= minimum && value <= maximum;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsOneOf<T>(this T value, params T[] candidates)
        {
            return candidates.Contains(value);
        }
    }

    public static class IntHelpers
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Clamp(int value, int minimum, int maximum)
        {
            return value < minimum ? minimum : value > maximum ? maximum : value;
        }
    }

    public static class StringExtensions
    {
        /// <summary>
        /// Reads two hex characters per byte: "0142c01e" gives 01 42 C0 1E.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] HexStringToByteArray(this string hex)
        {
            return Enumerable.Range(0, hex.Length / 2)
                             .Select(x => Byte.Parse(hex.Substring(2 * x, 2), System.Globalization.NumberStyles.HexNumber))
                             .ToArray();
        }

        /// <summary>
        /// Reverses the byte order of a hex number written as text: "0001" gives "0100",
        /// "0000ac44" gives "44ac0000".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToLittleEndian(this string hex)
        {
            var result = new System.Text.StringBuilder(hex.Length);
            for (var i = hex.Length - 2; i >= 0; i -= 2)
                result.Append(hex, i, 2);
            return result.ToString();
        }
    }

    /// <summary>
    /// Big-endian cursor access to an OffsetBuffer: reads consume from the front (Offset moves on,
    /// Count goes down), writes fill from Offset and move it on.
    /// </summary>
    public static class OffsetBufferExtensions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte ReadByte(this OffsetBuffer<byte> buffer)
        {
            if (buffer.Count < 1)
                throw new IndexOutOfRangeException("No byte left in the buffer.");
            return buffer.Array[buffer.PostOffsetIncCountDec()];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ReadShort(this OffsetBuffer<byte> buffer)
        {
            return (buffer.ReadByte() << 8) | buffer.ReadByte();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ReadInt24(this OffsetBuffer<byte> buffer)
        {
            return (buffer.ReadByte() << 16) | (buffer.ReadByte() << 8) | buffer.ReadByte();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ReadInt32(this OffsetBuffer<byte> buffer)
        {
            return (buffer.ReadByte() << 24) | (buffer.ReadByte() << 16) | (buffer.ReadByte() << 8) | buffer.ReadByte();
        }

        /// <summary>
        /// Copies the next count bytes into a buffer of their own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static OffsetBuffer<byte> ReadBuffer(this OffsetBuffer<byte> buffer, int count)
        {
            if (count > buffer.Count)
                throw new IndexOutOfRangeException(string.Format("Requested Byte count ({0}) is bigger than the bytes left ({1}).", count, buffer.Count));
            var result = new OffsetBuffer<byte>(buffer.ExtractArray(buffer.Offset, count));
            buffer.Offset += count;
            buffer.Count -= count;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static OffsetBuffer<byte> WriteBuffer(this OffsetBuffer<byte> buffer, byte[] source, int offset, int count)
        {
            Array.Copy(source, offset, buffer.Array, buffer.Offset, count);
            buffer.Offset += count;
            return buffer;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static OffsetBuffer<byte> WriteBuffer(this OffsetBuffer<byte> buffer, OffsetBuffer<byte> source)
        {
            return buffer.WriteBuffer(source.Array, source.Offset, source.Count);
        }

        /// <summary>
        /// A new buffer holding this buffer's bytes followed by the given ones; an empty buffer
        /// (no array) contributes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static OffsetBuffer<byte> Append(this OffsetBuffer<byte> buffer, byte[] source, int offset, int count)
        {
            var own = buffer.Array == null ? 0 : buffer.Count;
            var result = new byte[own + count];
            if (own > 0)
                Array.Copy(buffer.Array, buffer.Offset, result, 0, own);
            Array.Copy(source, offset, result, own, count);
            return new OffsetBuffer<byte>(result);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static OffsetBuffer<byte> Append(this OffsetBuffer<byte> buffer, byte[] source)
        {
            return buffer.Append(source, 0, source.Length);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static OffsetBuffer<byte> Append(this OffsetBuffer<byte> buffer, OffsetBuffer<byte> source)
        {
            return source.Array == null ? buffer.Append(new byte[0]) : buffer.Append(source.Array, source.Offset, source.Count);
        }
    }
}
