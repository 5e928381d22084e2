/*
 * Reads big-endian integers, floats and variable-length numbers from a BinaryReader. For a
 * variable-length number, the position of the first set bit in its first byte gives its total byte
 * length. Only ReadByte, ReadBytes and the methods built on them add to the bytesRead counter.
 * ReadPackedBits, ReadMaskedValue, ReadFixedBytesValue and ReadSizedValue read the underlying
 * reader directly and leave the counter unchanged.
 */
using System;
using System.IO;
using System.Security;
namespace Codec
{
	internal sealed class RtcpBitReader
	{
		public RtcpBitReader(BinaryReader reader)
		{
			this.maskTable = new GarriTor.Rtp.RTCPPacket.BitMaskTable();
			// Entry n−1 equals 2^(7n−1)−1, the bias ReadMaskedValue subtracts from an n-byte
			// value.
			long[] masks = new long[]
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
			this.maskTable.Masks = masks;
			this.reader = reader;
		}

		public long Position
		{
			get
			{
				return this.reader.BaseStream.Position;
			}
			set
			{
				this.reader.BaseStream.Position = value;
			}
		}

		public long Length
		{
			get
			{
				return this.reader.BaseStream.Length;
			}
		}

		public byte ReadByte()
		{
			this.bytesRead += 1L;
			return this.reader.ReadByte();
		}

		public byte[] ReadBytes(long count)
		{
			this.bytesRead += count;
			return this.reader.ReadBytes((int)count);
		}

		/// <summary>
		/// Returns the number of bytes consumed through ReadByte and ReadBytes, not a bit count.
		/// </summary>
		public long ReadBitCount()
		{
			return this.bytesRead;
		}

		public long ReadBigEndianValue(int byteCount)
		{
			long result = 0L;
			int num = 0;
			// Shift-and-add: bytes 0x01 0x00 give 256. If more than eight bytes are read, the
			// earliest bytes are shifted out of the long.
			while (num < byteCount)
			{
				result <<= 8;
				result += (long)(byte)this.ReadByte();
				num++;
			}
			return result;
		}

		public long ReadBigEndianField(long byteCount)
		{
			long num = 0L;
			long num2 = 0L;
			while (num2 < byteCount)
			{
				num <<= 8;
				num += (long)(byte)this.ReadByte();
				num2 += 1L;
			}
			return num;
		}

		public long ReadPackedBits()
		{
			byte b = this.reader.ReadByte();
			byte b2 = 128;
			int num = 1;
			// For first byte 0x40 the marker ends at 0x40, giving length 2. A zero first byte
			// shifts the marker down to 0, which gives length 9.
			while ((int)(b & b2) != (int)b2)
			{
				num++;
				b2 = (byte)((int)b2 >> 1);
			}
			// Removes the marker bit, so 0x81 decodes to 1 and 0x40 0x02 decodes to 2.
			long num2 = (long)((long)b - (long)((ulong)b2));
			int num3 = 8;
			int num4 = 1;
			while (num4 < num)
			{
				b = this.reader.ReadByte();
				num2 = (num2 << num3) + (long)((ulong)b);
				num4++;
			}
			return num2;
		}

		public long ReadMaskedValue()
		{
			byte b = this.reader.ReadByte();
			byte b2 = 128;
			int num = 1;
			while ((int)(b & b2) != (int)b2)
			{
				num++;
				b2 = (byte)((int)b2 >> 1);
			}
			long num2 = (long)((long)b - (long)((ulong)b2));
			int num3 = 8;
			int num4 = 1;
			while (num4 < num)
			{
				b = this.reader.ReadByte();
				num2 = (num2 << num3) + (long)((ulong)b);
				num4++;
			}
			// The bias makes the result signed. For 0x80 it is 0 − 63 = −63, and for 0xBF it is 63
			// − 63 = 0. Lengths above eight use the last bias.
			return num2 - this.maskTable.Masks[Math.Min(num - 1, 7)];
		}

		public long ReadFixedBytesValue(int byteCount)
		{
			// Reads exactly byteCount bytes big-endian. A count of zero returns 0 without reading.
			int num = byteCount + 1;
			byte b = 0;
			long num3 = 0L;
			int num4 = 8;
			int num5 = 1;
			while (num5 < num)
			{
				b = this.reader.ReadByte();
				num3 = (num3 << num4) + (long)((ulong)b);
				num5++;
			}
			return num3;
		}

		public long ReadSizedValue(int byteCount)
		{
			int num = byteCount + 1;
			long num2 = 0L;
			byte b = 0;
			int num3 = 8;
			int i = 1;
			while (i < num)
			{
				b = this.reader.ReadByte();
				num2 = (num2 << num3) + (long)((ulong)b);
				i++;
			}
			return num2;
		}

		public double ReadFloatingValue(long size)
		{
			Array array;
			if (size != 4L)
			{
				if (size != 8L)
				{
					throw new Exception(GarriTor.Sdp.SDPBandwidth.Ⴓ(562048270, 10, null, 3));
				}
				array = this.ReadBytes(size);
				// The data is big-endian and BitConverter reads in host byte order, so the bytes
				// are reversed first. Any size other than 4 or 8 throws.
				Array.Reverse(array);
				return BitConverter.ToDouble((byte[])array, 0);
			}
			else
			{
				array = this.ReadBytes(size);
				Array.Reverse(array);
				return (double)BitConverter.ToSingle((byte[])array, 0);
			}
		}

		public byte[] ReadVarIntBytes()
		{
			byte b = this.ReadByte();
			byte b2 = 128;
			int num = 1;
			while ((int)(b & b2) != (int)b2)
			{
				num++;
				b2 = (byte)((int)b2 >> 1);
			}
			// Returns the raw bytes with the marker bit still set. A zero first byte yields nine
			// bytes.
			byte[] array = new byte[num];
			array[0] = b;
			int num2 = 1;
			while (num2 < num)
			{
				array[num2] = this.ReadByte();
				num2++;
			}
			return array;
		}

		public long OffsetFromPosition(long offset)
		{
			return this.Position - offset;
		}

		[SecuritySafeCritical]
		internal static int FindSubstringIndex<T0, T1>(T1 text, T0 value, int startIndex, char first, char second) where T0 : class where T1 : class
		{
			// Both arguments are cast to string, so any other type throws InvalidCastException.
			// The string.IndexOf overload used here compares using the current culture.
			return ((string)(object)text).IndexOf((string)(object)value, startIndex);
		}

		private long bytesRead;

		private BinaryReader reader;

		private GarriTor.Rtp.RTCPPacket.BitMaskTable maskTable;
	}
}
