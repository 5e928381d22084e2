/*
 * Packs and unpacks bit fields over a byte buffer, most significant bit first. Writing goes
 * through WriteBits, which fills the current output byte in the shared state (free bits in Offset,
 * pending bits in Length) and advances byteOffset as each byte completes; ToByteArray then returns
 * the bytes written so far. Reading uses a two-word window: Attach or LoadWords primes currentWord
 * and nextWord from eight bytes, ReadBits peeks at the cursor without moving it, and SkipBits
 * advances the cursor and refills the window from byteOffset. Reading and writing share
 * byteOffset.
 */
using System;
using System.Runtime.InteropServices;
using GarriTor.MP4Toolkit;

namespace Support
{
	internal sealed class BitReader
	{
		public byte[] Buffer;

		private int currentWord;

		private int nextWord;

		public int Mark;

		private int capacity;

		private int origin;

		public int Spare;

		private int byteOffset;

		private UnsupportedDescriptor.ReaderState state;

		public BitReader(byte[] buffer)
		{
			this.state = new UnsupportedDescriptor.ReaderState();
			// Values[n] is a mask of the low n bits (2^n - 1) for n from 0 to 8, and WriteBits
			// only indexes it with counts of 8 or less. Offset 8 marks an empty output byte.
			object obj = new int[]
			{
				0,
				1,
				3,
				7,
				15,
				31,
				63,
				127,
				255
			};
			this.state.Values = (obj as int[]);
			this.state.Offset = 8;
			try
			{
				this.Buffer = buffer;
				// If the helper throws, Capacity falls back to 0 while Buffer stays set to the
				// given array.
				this.Capacity = ReverbSettings.ComputeLength<Array>(buffer, 0, 175, 'ã');
			}
			catch (Exception)
			{
				this.Capacity = 0;
			}
		}

		public BitReader(int size)
		{
			this.state = new UnsupportedDescriptor.ReaderState();
			object obj = new int[]
			{
				0,
				1,
				3,
				7,
				15,
				31,
				63,
				127,
				255
			};
			this.state.Values = (int[])obj;
			this.state.Offset = 8;
			try
			{
				// A negative size throws here, so Buffer stays null and Capacity becomes 0.
				this.Buffer = new byte[size];
				this.Capacity = size;
			}
			catch (Exception)
			{
				this.Capacity = 0;
			}
		}

		public BitReader(byte[] buffer, int offset, int length)
		{
			this.state = new UnsupportedDescriptor.ReaderState();
			Array array = new int[]
			{
				0,
				1,
				3,
				7,
				15,
				31,
				63,
				127,
				255
			};
			this.state.Values = (array as int[]);
			this.state.Offset = 8;
			object obj = new int[]
			{
				0,
				1,
				3,
				7,
				15,
				31,
				63,
				127,
				255
			};
			this.state.Values = (obj as int[]);
			// Attach sets Buffer, the read window and Capacity, which here is the length argument.
			this.Attach(buffer, offset, length);
		}

		/// <summary>
		/// Bits still free in the current output byte; WriteBits keeps it between 1 and 8, with 8
		/// meaning nothing is pending.
		/// </summary>
		public int BitCount
		{
			get
			{
				return this.state.Offset;
			}
			set
			{
				this.state.Offset = value;
			}
		}

		public int Capacity
		{
			get
			{
				return this.capacity;
			}
			set
			{
				this.capacity = value;
			}
		}

		public int ByteOffset
		{
			get
			{
				return this.byteOffset;
			}
			set
			{
				this.byteOffset = value;
			}
		}

		/// <summary>
		/// Read position inside currentWord; SkipBits brings it back under 32 after each word
		/// crossing.
		/// </summary>
		public int BitOffset
		{
			get
			{
				return this.state.Cursor;
			}
			set
			{
				this.state.Cursor = value;
			}
		}

		/// <summary>
		/// Returns the offset last passed to Attach.
		/// </summary>
		public int Remainder
		{
			get
			{
				return this.origin;
			}
			set
			{
				this.origin = value;
			}
		}

		/// <summary>
		/// On failure the previous Buffer and Capacity are kept.
		/// </summary>
		public bool TryAllocate(int size)
		{
			try
			{
				this.Buffer = new byte[size];
			}
			catch (Exception)
			{
				return false;
			}
			this.capacity = size;
			return true;
		}

		/// <summary>
		/// Resets both write and read positions and replaces Buffer with a zeroed array of the
		/// current Capacity, so Capacity must be set first.
		/// </summary>
		public void AllocateBuffer()
		{
			this.state.Offset = 8;
			this.state.Length = 0;
			this.origin = 0;
			this.state.Cursor = 0;
			this.byteOffset = 0;
			this.Buffer = new byte[this.capacity];
		}

		/// <summary>
		/// Writes bitCount bits from data, four bytes at a time while whole words remain, then byte
		/// by byte. A trailing partial byte contributes its high bits, e.g. bitCount 12 writes one
		/// full byte then the high 4 bits of the next.
		/// </summary>
		public void FillFromBuffer(byte[] data, int bitCount)
		{
			int word = 0;
			int index = 0;
			int byteCount = bitCount >> 3;
			int bitsDone = 0;
			int wordCount = byteCount >> 2;
			// For bitCount 44, byteCount is 5 and wordCount 1, so 32 bits go out as a word; byte 4
			// then adds 8 bits and the high 4 bits of byte 5 finish.
			while (wordCount != 0)
			{
				word = (data[index++] & byte.MaxValue) << 24;
				word |= (data[index++] & byte.MaxValue) << 16;
				word |= (data[index++] & byte.MaxValue) << 8;
				word |= (data[index++] & byte.MaxValue);
				this.WriteBits(word, 32);
				wordCount--;
			}
			bitsDone = index * 8;
			while (bitsDone < bitCount)
			{
				if (bitCount - bitsDone <= 8)
				{
					// Shifts the partial byte down because WriteBits keeps only the low bits of
					// its value.
					this.WriteBits(data[index] >> (8 - (bitCount - bitsDone)), bitCount - bitsDone);
				}
				else
				{
					this.WriteBits(data[index++], 8);
				}
				bitsDone += 8;
			}
		}

		public void WriteBits(int value, int bitCount)
		{
			// While the value needs more bits than the current byte has free, its top free-count
			// bits are masked in, the byte is stored and a fresh byte starts.
			while (bitCount > this.state.Offset)
			{
				this.state.Length |= (value >> (bitCount - this.state.Offset) & this.state.Values[this.state.Offset]);
				this.Buffer[this.byteOffset++] = (byte)this.state.Length;
				bitCount -= this.state.Offset;
				this.state.Offset = 8;
				this.state.Length = 0;
			}
			// The remaining bits, now no more than Offset, go just below those already pending.
			// From an empty byte, writing 5 in 3 bits gives 0xA0 with 5 bits free; writing 10 bits
			// next puts their top 5 into this byte and starts a new byte holding the low 5 shifted
			// up by 3.
			this.state.Length |= (value & this.state.Values[bitCount]) << (this.state.Offset - bitCount);
			this.state.Offset -= bitCount;
			// A partial byte is still stored without advancing byteOffset, so Buffer holds pending
			// bits at once; a full byte advances and resets the state.
			if (this.state.Offset != 0)
			{
				this.Buffer[this.byteOffset] = (byte)this.state.Length;
				return;
			}
			this.Buffer[this.byteOffset++] = (byte)this.state.Length;
			this.state.Length = 0;
			this.state.Offset = 8;
		}

		public byte[] ToByteArray()
		{
			// Counts whole bytes plus any partly filled one: byteOffset 2 with Offset 5 gives (16
			// + 3 + 7) / 8 = 3.
			int length = (this.byteOffset * 8 + (8 - this.state.Offset) + 7) / 8;
			byte[] array = new byte[length];
			GarriTor.Network.UPnpServiceEndpoint.Ⴓ<Array, Array>(this.Buffer, 0, array, 0, length, 542, 621);
			return array;
		}

		public void LoadWords(int start)
		{
			// A buffer too short for eight bytes from start stops the loads at the missing byte
			// without raising an error.
			this.byteOffset = start;
			try
			{
				this.currentWord = (this.Buffer[this.byteOffset++] & byte.MaxValue) << 24;
				this.currentWord |= (this.Buffer[this.byteOffset++] & byte.MaxValue) << 16;
				this.currentWord |= (this.Buffer[this.byteOffset++] & byte.MaxValue) << 8;
				this.currentWord |= (this.Buffer[this.byteOffset++] & byte.MaxValue);
				this.nextWord = (this.Buffer[this.byteOffset++] & byte.MaxValue) << 24;
				this.nextWord |= (this.Buffer[this.byteOffset++] & byte.MaxValue) << 16;
				this.nextWord |= (this.Buffer[this.byteOffset++] & byte.MaxValue) << 8;
				this.nextWord |= (this.Buffer[this.byteOffset++] & byte.MaxValue);
			}
			catch (IndexOutOfRangeException)
			{
			}
			this.state.Cursor = 0;
			// Unlike Attach, this also resets the write state.
			this.state.Offset = 8;
		}

		public void Attach(byte[] buffer, int offset, int length)
		{
			this.Buffer = buffer;
			// origin keeps the starting offset, readable through Remainder.
			this.byteOffset = (this.origin = offset);
			this.capacity = length;
			try
			{
				// Fixed indexes leave byteOffset untouched if fewer than eight bytes follow
				// offset, and priming simply stops at the missing byte.
				this.currentWord = (buffer[this.byteOffset] & byte.MaxValue) << 24;
				this.currentWord |= (buffer[this.byteOffset + 1] & byte.MaxValue) << 16;
				this.currentWord |= (buffer[this.byteOffset + 2] & byte.MaxValue) << 8;
				this.currentWord |= (buffer[this.byteOffset + 3] & byte.MaxValue);
				this.nextWord = (buffer[this.byteOffset + 4] & byte.MaxValue) << 24;
				this.nextWord |= (buffer[this.byteOffset + 5] & byte.MaxValue) << 16;
				this.nextWord |= (buffer[this.byteOffset + 6] & byte.MaxValue) << 8;
				this.nextWord |= (buffer[this.byteOffset + 7] & byte.MaxValue);
			}
			catch (IndexOutOfRangeException)
			{
			}
			// After priming, byteOffset points past the eight primed bytes, where SkipBits goes on
			// reading.
			this.byteOffset = offset + 8;
			this.state.Cursor = 0;
		}

		public uint ReadBits(int count)
		{
			// Peeks count bits at the cursor without advancing; overflow is how many of them lie
			// in nextWord. With Cursor 28 and count 8, overflow is 4, so the low 4 bits of
			// currentWord are joined to the top 4 bits of nextWord.
			int overflow = count + this.state.Cursor - 32;
			if (overflow > 0)
			{
				uint high = uint.MaxValue >> this.state.Cursor & (uint)this.currentWord;
				uint low = (uint)this.nextWord >> (32 - overflow);
				return high << overflow | low;
			}
			// Within one word, bits before the cursor are masked off and the field is shifted
			// down: Cursor 4 with count 8 shifts right by 20.
			return ((uint)this.currentWord & uint.MaxValue >> this.state.Cursor) >> (32 - this.state.Cursor - count);
		}

		public void SkipBits(int count)
		{
			// Crossing 32 bits moves nextWord into currentWord and loads four more bytes; one call
			// moves at most one word, so Cursor plus count is expected to stay below 64.
			this.state.Cursor += count;
			if (this.state.Cursor < 32)
			{
				return;
			}
			this.currentWord = this.nextWord;
			if (this.byteOffset + 3 < this.capacity)
			{
				this.nextWord = ((this.Buffer[this.byteOffset] & byte.MaxValue) << 24) | ((this.Buffer[this.byteOffset + 1] & byte.MaxValue) << 16) | ((this.Buffer[this.byteOffset + 2] & byte.MaxValue) << 8) | (this.Buffer[this.byteOffset + 3] & byte.MaxValue);
			}
			else
			{
				// Near the end, bytes at or past capacity read as zero: with two bytes left,
				// nextWord holds them followed by two zero bytes.
				this.nextWord = 0;
				if (this.byteOffset < this.capacity)
				{
					for (int i = 0; i < 4; i++)
					{
						this.nextWord <<= 8;
						if (this.byteOffset + i < this.capacity)
						{
							this.nextWord |= (this.Buffer[this.byteOffset + i] & byte.MaxValue);
						}
					}
				}
			}
			this.byteOffset += 4;
			this.state.Cursor -= 32;
		}

		[System.Security.SecuritySafeCritical]
		internal static GCHandle AllocateHandle<T0>(T0 value, GCHandleType handleType, int code, int tag)
		{
			// Wraps GCHandle.Alloc; the caller owns the returned handle and must free it.
			return GCHandle.Alloc(value, handleType);
		}

		[System.Security.SecuritySafeCritical]
		internal static int IndexOfString<T0, T1>(T1 text, T0 value, char code, int tag) where T0 : class where T1 : class
		{
			// Casts both arguments to string and calls String.IndexOf(string), which compares
			// using the current culture; non-string arguments throw InvalidCastException.
			return ((string)(object)text).IndexOf((string)(object)value);
		}

		/// <summary>
		/// Groups the boxes, codec transforms, reader and writer configuration for one track.
		/// </summary>
		internal sealed class TrackSet
		{
			internal TrackSet()
			{
			}

			internal TrackBox Track;

			internal SampleToChunkBox SampleToChunk;

			internal SampleEntry SampleDescription;

			internal TrackExtendsBox TrackExtends;

			internal H264Transform H264Codec;

			internal AACTransform AacCodec;

			internal MP4StreamReader Reader;

			internal MP4WriterConfiguration WriterConfig;
		}
	}
}
