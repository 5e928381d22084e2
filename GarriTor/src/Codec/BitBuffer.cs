/*
 * Packs bits most-significant-first into a byte array and reads them back through a window of two
 * big-endian 32-bit words. WriteBits fills the current byte from its high end, with BitCount
 * holding the free bits left in it and Position indexing that byte, and ToArray trims the result.
 * Reading starts with Attach or LoadWords; ReadBits then peeks at bits from BitOffset and Refill
 * consumes them. Both directions share Data and Position.
 */
using System;
using GarriTor.Container.Compression.Libs.zlib;
using GarriTor.MP4Toolkit;

namespace Codec
{
	internal sealed class BitBuffer
	{
		public byte[] Data;

		private int currentByte;

		public int SpareCount;

		private int length;

		public int StartOffset;

		private int position;

		private SampleTableBox.BitState state;

		public BitBuffer(byte[] data)
		{
			state = new SampleTableBox.BitState();
			// Entry n is (1 << n) - 1, the mask for the low n bits, for n from 0 to 8; a BitCount
			// of 8 means the current byte is empty.
			state.Ⴀ = new int[9] { 0, 1, 3, 7, 15, 31, 63, 127, 255 };
			state.Ⴐ = 8;
			try
			{
				Data = data;
				length = ZInputStream.Ⴓ<Array>(data, 0, 211, '£');
			}
			catch (Exception)
			{
				length = 0;
			}
		}

		public BitBuffer(int size)
		{
			state = new SampleTableBox.BitState();
			state.Ⴀ = new int[9] { 0, 1, 3, 7, 15, 31, 63, 127, 255 };
			state.Ⴐ = 8;
			try
			{
				Data = new byte[size];
				length = size;
			}
			catch (Exception)
			{
				// A failed allocation, such as a negative size, leaves length at 0.
				length = 0;
			}
		}

		public BitBuffer(byte[] buffer, int start, int len)
		{
			state = new SampleTableBox.BitState();
			state.Ⴀ = new int[9] { 0, 1, 3, 7, 15, 31, 63, 127, 255 };
			state.Ⴐ = 8;
			state.Ⴀ = new int[9] { 0, 1, 3, 7, 15, 31, 63, 127, 255 };
			Attach(buffer, start, len);
		}

		public int BitCount
		{
			get
			{
				return state.Ⴐ;
			}
			set
			{
				state.Ⴐ = value;
			}
		}

		public int Length
		{
			get
			{
				return length;
			}
			set
			{
				length = value;
			}
		}

		public int Position
		{
			get
			{
				return position;
			}
			set
			{
				position = value;
			}
		}

		public int BitOffset
		{
			get
			{
				return state.Ⴅ;
			}
			set
			{
				state.Ⴅ = value;
			}
		}

		public int Word
		{
			get
			{
				return state.Ⴗ;
			}
			set
			{
				state.Ⴗ = value;
			}
		}

		public bool TryAllocate(int size)
		{
			try
			{
				Data = new byte[size];
			}
			catch (Exception)
			{
				// On failure, Data and length keep their old values.
				return false;
			}
			length = size;
			return true;
		}

		public void Reset()
		{
			state.Ⴐ = 8;
			currentByte = 0;
			state.Ⴗ = 0;
			state.Ⴅ = 0;
			position = 0;
			Data = new byte[length];
		}

		public void LoadWindow(byte[] buf, int pos)
		{
			int word;
			int index = 0;
			// pos is a bit count: for 45, one whole word gives 32 bits, then all of buf[4], then
			// buf[5] >> 3 as its top 5 bits.
			int byteCount = pos >> 3;
			int bitsDone;
			int wordCount = byteCount >> 2;
			while (wordCount != 0)
			{
				word = (buf[index++] & 0xFF) << 24;
				word |= (buf[index++] & 0xFF) << 16;
				word |= (buf[index++] & 0xFF) << 8;
				word |= buf[index++] & 0xFF;
				WriteBits(word, 32);
				wordCount--;
			}
			bitsDone = index * 8;
			while (bitsDone < pos)
			{
				if (pos - bitsDone <= 8)
				{
					WriteBits(buf[index] >> (8 - (pos - bitsDone)), pos - bitsDone);
				}
				else
				{
					WriteBits(buf[index++], 8);
				}
				bitsDone += 8;
			}
		}

		public void WriteBits(int value, int num_bits)
		{
			// With 5 free bits, writing 12 bits of 0xABC first ORs (0xABC >> 7) & 31 into the
			// current byte and stores it, then puts the low 7 bits, shifted left by 1, into a new
			// byte.
			while (num_bits > state.Ⴐ)
			{
				currentByte |= value >> num_bits - state.Ⴐ & state.Ⴀ[state.Ⴐ];
				Data[position++] = (byte)currentByte;
				num_bits -= state.Ⴐ;
				state.Ⴐ = 8;
				currentByte = 0;
			}
			currentByte |= (value & state.Ⴀ[num_bits]) << state.Ⴐ - num_bits;
			state.Ⴐ -= num_bits;
			if (state.Ⴐ != 0)
			{
				// A partly filled byte is stored without advancing Position.
				Data[position] = (byte)currentByte;
				return;
			}
			Data[position++] = (byte)currentByte;
			currentByte = 0;
			state.Ⴐ = 8;
		}

		public byte[] ToArray()
		{
			// Rounds up to the bytes touched: Position 2 with BitCount 5 gives (16 + 3 + 7) / 8 =
			// 3.
			int count = (position * 8 + (8 - state.Ⴐ) + 7) / 8;
			byte[] result = new byte[count];
			ArrayUtil.Ⴃ<Array, Array>(Data, 0, result, 0, count, 158, 'ê');
			return result;
		}

		public void LoadWords(int start)
		{
			position = start;
			try
			{
				state.Ⴄ = (Data[position++] & 0xFF) << 24;
				state.Ⴄ |= (Data[position++] & 0xFF) << 16;
				state.Ⴄ |= (Data[position++] & 0xFF) << 8;
				state.Ⴄ |= Data[position++] & 0xFF;
				state.Ⴍ = (Data[position++] & 0xFF) << 24;
				state.Ⴍ |= (Data[position++] & 0xFF) << 16;
				state.Ⴍ |= (Data[position++] & 0xFF) << 8;
				state.Ⴍ |= Data[position++] & 0xFF;
			}
			catch (IndexOutOfRangeException)
			{
			}
			state.Ⴅ = 0;
			state.Ⴐ = 8;
		}

		public void Attach(byte[] names_odd, int start, int len)
		{
			Data = names_odd;
			position = start;
			state.Ⴗ = start;
			length = len;
			try
			{
				state.Ⴄ = (names_odd[position] & 0xFF) << 24;
				state.Ⴄ |= (names_odd[position + 1] & 0xFF) << 16;
				state.Ⴄ |= (names_odd[position + 2] & 0xFF) << 8;
				state.Ⴄ |= names_odd[position + 3] & 0xFF;
				state.Ⴍ = (names_odd[position + 4] & 0xFF) << 24;
				state.Ⴍ |= (names_odd[position + 5] & 0xFF) << 16;
				state.Ⴍ |= (names_odd[position + 6] & 0xFF) << 8;
				state.Ⴍ |= names_odd[position + 7] & 0xFF;
			}
			catch (IndexOutOfRangeException)
			{
			}
			// Position skips the two loaded words so that Refill continues at the third.
			position = start + 8;
			state.Ⴅ = 0;
		}

		public uint ReadBits(int n)
		{
			// With BitOffset 28 and n 8, overflow is 4: the low 4 bits of the first word become
			// the high bits, and the top 4 bits of the second word fill in below them. Bits are
			// not consumed here.
			int overflow = n + state.Ⴅ - 32;
			if (overflow <= 0)
			{
				return ((uint)state.Ⴄ & (0xFFFFFFFFu >> state.Ⴅ)) >> 32 - state.Ⴅ - n;
			}
			uint high = 0xFFFFFFFFu >> state.Ⴅ & (uint)state.Ⴄ;
			uint low = (uint)state.Ⴍ >> 32 - overflow;
			return high << overflow | low;
		}

		public void Refill(int bits)
		{
			state.Ⴅ += bits;
			// Only one word boundary is handled per call.
			if (state.Ⴅ < 32)
			{
				return;
			}
			state.Ⴄ = state.Ⴍ;
			if (position + 3 < length)
			{
				state.Ⴍ = (Data[position] & 0xFF) << 24 | (Data[position + 1] & 0xFF) << 16 | (Data[position + 2] & 0xFF) << 8 | (Data[position + 3] & 0xFF);
			}
			else
			{
				state.Ⴍ = 0;
				// Near the end, missing bytes read as zeros. With length 10 and Position 8, bytes
				// 8 and 9 fill the top 16 bits.
				if (position < length)
				{
					for (int i = 0; i < 4; i++)
					{
						state.Ⴍ <<= 8;
						if (position + i < length)
						{
							state.Ⴍ |= Data[position + i] & 0xFF;
						}
					}
				}
			}
			position += 4;
			state.Ⴅ -= 32;
		}
	}
}
