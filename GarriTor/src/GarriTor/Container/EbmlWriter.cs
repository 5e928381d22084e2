/*
 * Serializes values into EBML byte forms on a BinaryWriter: big-endian fixed-width integers and
 * doubles, unsigned and signed variable-length integers with a leading length marker, raw ID
 * bytes, ASCII or UTF-8 text and Xiph lace sizes. Every write method ends up in WriteByte or
 * WriteBytes, which keep a running byte count. Position reports the stream position when the
 * stream can seek and falls back to that count otherwise. WriteVsInt picks a width with
 * CodedSizeLengthSigned, CodedValueLengthSigned offsets the value, and CodedValueLength lays out
 * the marker and bytes.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Diagnostics;
using GarriTor;

namespace GarriTor.Container
{
	public class EbmlWriter
	{
		/// <summary>
		/// Bytes passed through WriteByte and WriteBytes since construction. It starts at zero
		/// whatever the stream's position, and seeking through Position does not change it, so
		/// after overwriting earlier bytes it can exceed the stream length.
		/// </summary>
		public long WrittenBytes
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.writtenBytes;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				this.writtenBytes = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private readonly long[] vsintSubtr;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly BinaryWriter writer;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long writtenBytes;
		/// <summary>
		/// For a non-seekable stream the getter returns WrittenBytes instead of the stream
		/// position; the setter always seeks the stream and leaves WrittenBytes as it was.
		/// </summary>
		public long Position
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.writer.BaseStream.CanSeek ? this.writer.BaseStream.Position : this.WrittenBytes;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.writer.BaseStream.Position = value;
			}
		}

		public Stream BaseStream
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.writer.BaseStream;
			}
		}

		/// <summary>
		/// Closing a BinaryWriter also closes its stream unless the writer was built to leave it
		/// open.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Close()
		{
			this.writer.Close();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Flush()
		{
			this.writer.Flush();
		}

		/// <summary>
		/// The MemoryStream grows as needed and can seek, so Position on this writer reads the
		/// stream position.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static EbmlWriter CreateMemoryWriter()
		{
			return new EbmlWriter(new BinaryWriter((Stream)new MemoryStream()));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EbmlWriter(BinaryWriter writer)
		{
			long[] numArray = new long[8]
			{
         63L,
         8191L,
         1048575L,
         134217727L,
         17179869183L,
         2199023255551L,
         281474976710655L,
         36028797018963967L
			};
			this.vsintSubtr = numArray;
			this.WrittenBytes = 0L;
			this.writer = writer;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void WriteByte(byte data)
		{
			this.writer.Write(data);
			this.WrittenBytes++;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void WriteBytes(byte[] data, int offset, int count)
		{
			this.writer.Write(data, offset, count);
			this.WrittenBytes = this.WrittenBytes + (long)count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void WriteBytes(byte[] data)
		{
			this.WriteBytes(data, 0, data.Length);
		}

		/// <summary>
		/// Writes the low size bytes of data, most significant first. For example, 0x1234 with size
		/// 3 shifts by 16, 8 and 0 to give 00 12 34. A size of 0 writes nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void WriteDataInt(long data, int size)
		{
			int num = 8 * (size - 1);
			for (int index = 0; index < size; ++index)
			{
				byte data1 = (byte)((data >> num) & (long)byte.MaxValue);
				this.WriteByte(data1);
				num -= 8;
			}
		}

		/// <summary>
		/// Writes data at the width GetMinByteSize returns, then returns that same width.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public long WriteAutoDataInt(long data)
		{
			long minByteSize = this.GetMinByteSize(data);
			this.WriteDataInt(data, (int)minByteSize);
			return minByteSize;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private long GetMinByteSize(long value)
		{
			if (value <= 127L && value >= 128L)
				return 1L;
			if (value <= 32767L && value >= 32768L)
				return 2L;
			if (value <= 8388607L && value >= 8388608L)
				return 3L;
			if (value <= (long)int.MaxValue && value >= 2147483648L)
				return 4L;
			if (value <= 549755813887L && value >= 549755813888L)
				return 5L;
			return value <= 140737488355327L && value >= 140737488355328L ? 6L : (value <= 36028797018963967L && value >= 36028797018963968L ? 7L : 8L);
		}

		/// <summary>
		/// Stores the IEEE 754 bit pattern of the double as eight big-endian bytes through
		/// WriteDataInt.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void WriteDataFloat(double data)
		{
			long int64Bits = BitConverter.DoubleToInt64Bits(data);
			this.WriteDataInt(int64Bits, 8);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private int FindHighestSetBit(long data)
		{
			int num = 0;
			while ((data >>= 1) != 0L)
				++num;
			return num;
		}

		/// <summary>
		/// Values from 127 up move to two bytes, so a one-byte result never has all seven data bits
		/// set. After four bytes the width jumps straight to 8.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int GetSizeLength(long value)
		{
			return value >= 127L ? (value >= 16383L ? (value >= 2097151L ? (value >= 268435455L ? 8 : 4) : 3) : 2) : 1;
		}

		/// <summary>
		/// Lays out the value big-endian in GetSizeLength bytes, then ORs the length marker 128
		/// &gt;&gt; (size - 1) into the first byte. For example, 500 takes 2 bytes, 01 F4, and the
		/// marker 0x40 turns them into 41 F4; 5 becomes the single byte 85.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void WriteVInt(long data)
		{
			int sizeLength = this.GetSizeLength(data);
			byte[] data1 = new byte[sizeLength];
			long byteMask = (long)byte.MaxValue;
			int index = 0;
			while (index < sizeLength)
			{
				data1[sizeLength - 1 - index] = (byte)((data & byteMask) >> index * 8);
				byteMask <<= 8;
				++index;
			}
			data1[0] |= (byte)(128 >> sizeLength - 1);
			this.WriteBytes(data1);
		}

        /// <summary>
        /// Picks the smallest width whose symmetric range holds the value, for example -100 falls
        /// outside ±64 but inside ±8192, so it takes 2. A positive sizeLength raises the result to
        /// at least that width; WriteVsInt passes 0, which sets no minimum.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		private int CodedSizeLengthSigned(long length, int sizeLength)
		{
			int num;
			if (length > -64L && length < 64L)
				num = 1;
			else if (length > -8192L && length < 8192L)
				num = 2;
			else if (length > -1048576L && length < 1048576L)
				num = 3;
			else if (length > -134217728L && length < 134217728L)
				num = 4;
			else
				num = 5;
			if (sizeLength > 0 && num < sizeLength)
				num = sizeLength;
			return num;
		}

		/// <summary>
		/// Sets the marker bit 1 &lt;&lt; (8 - codedSize) in the first byte and fills the remaining
		/// bytes with the value from the lowest byte upward. Any bits still left go into the first
		/// byte under a mask that narrows by one bit per byte written. For example, 0x1F9B at width
		/// 2 gives a first byte of 0x40 | 0x1F, so the output is 5F 9B. Returns codedSize.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private int CodedValueLength(long length, int codedSize)
		{
			int firstByteMask = (int)byte.MaxValue;
			byte[] data = new byte[codedSize];
			data[0] = (byte)(1 << 8 - codedSize);
			int index = 1;
			while (index < codedSize)
			{
				data[codedSize - index] = (byte)(length & (long)byte.MaxValue);
				length >>= 8;
				firstByteMask >>= 1;
				++index;
			}
			data[0] |= (byte)(length & (long)byte.MaxValue & firstByteMask);
			this.WriteBytes(data);
			return codedSize;
		}

		/// <summary>
		/// Shifts the value up by the range limit that matches its width, so the stored number is
		/// never negative. For example, -100 becomes -100 + 8191 = 8091, which CodedValueLength
		/// writes at width 2 as 5F 9B, and 5 becomes 68, written as the single byte C4.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private int CodedValueLengthSigned(long length, int codedSize)
		{
			if (length > -64L && length < 64L)
				length += 63L;
			else if (length > -8192L && length < 8192L)
				length += 8191L;
			else if (length > -1048576L && length < 1048576L)
				length += 1048575L;
			else if (length > -134217728L && length < 134217728L)
				length += 134217727L;
			return this.CodedValueLength(length, codedSize);
		}

		/// <summary>
		/// Both helpers test the same ranges, so the width and the offset always match.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void WriteVsInt(long data)
		{
			int codedSize = this.CodedSizeLengthSigned(data, 0);
			this.CodedValueLengthSigned(data, codedSize);
		}

		/// <summary>
		/// Writes the array exactly as given, with no length marker added.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void WriteId(byte[] data)
		{
			this.WriteBytes(data);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void WriteFixedInt(long data, int numberOfBytesToWrite)
		{
			int num = (numberOfBytesToWrite - 1) * 8;
			for (int index = 0; index < numberOfBytesToWrite; ++index)
			{
				byte data1 = (byte)((data >> num) & (long)byte.MaxValue);
				this.WriteByte(data1);
				num -= 8;
			}
		}

		/// <summary>
		/// Uses the same byte order as WriteFixedInt. A negative value keeps its two's-complement
		/// bits because the shift is arithmetic, so -1 written in two bytes gives FF FF.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void WriteFixedSInt(long data, int numberOfBytesToWrite)
		{
			int num = (numberOfBytesToWrite - 1) * 8;
			for (int index = 0; index < numberOfBytesToWrite; ++index)
			{
				byte data1 = (byte)((data >> num) & (long)byte.MaxValue);
				this.WriteByte(data1);
				num -= 8;
			}
		}

		/// <summary>
		/// Characters outside ASCII are encoded by Encoding.ASCII as '?'. Neither this method nor
		/// WriteUtf8 writes a length or a terminator.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void WriteString(string data)
		{
			this.WriteBytes(Encoding.ASCII.GetBytes(data));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void WriteUtf8(string data)
		{
			this.WriteBytes(Encoding.UTF8.GetBytes(data));
		}

		/// <summary>
		/// Xiph lacing: each 255 is written as an FF byte and the remainder as a final byte below
		/// FF. For example, 300 gives FF 2D, and exactly 255 gives FF 00.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void WriteXiphInt(long data)
		{
			// A value below 255, including 0, writes only the final byte.
			while (data >= (long)byte.MaxValue)
			{
				this.WriteByte(byte.MaxValue);
				data -= (long)byte.MaxValue;
			}
			this.WriteByte((byte)data);
		}
	}
}
