/*
 * Packs values into a byte array most-significant bit first and, separately, reads bits back
 * through a two-word big-endian window. Writing goes through WriteBits, which WriteBlock feeds
 * with 32-bit words and tail bytes; the unfinished byte sits in masks.Value with bitCursor free
 * bits, and ToArray returns the bytes touched. Reading starts with Attach or LoadWords, which fill
 * currentWord and nextWord; ReadBits peeks at upcoming bits and SkipBits consumes them, refilling
 * from Data. Both sides move the same bytePosition, so mixing writes and reads without
 * repositioning in between makes them interfere.
 */
using System;

namespace Codec {
    internal sealed class BitBuffer 
    {
        public byte[] Data;
        /// <summary>
        /// Free bits left in the pending output byte: 8 means the byte is empty, and 0 is never
        /// kept because WriteBits flushes the byte at that point.
        /// </summary>
        private int bitCursor;
        /// <summary>
        /// Big-endian word being read; its top bitsUsed bits are already consumed.
        /// </summary>
        private int currentWord;
        /// <summary>
        /// The following four bytes, so ReadBits can span a word boundary without touching Data.
        /// </summary>
        private int nextWord;
        public int Capacity;
        /// <summary>
        /// Number of valid bytes for reading: SkipBits reads Data only below it and pads with zeros
        /// past it, and Reset reallocates Data to this size.
        /// </summary>
        private int length;
        public int Marker;
        /// <summary>
        /// Next byte to write, or while reading, the byte just after nextWord.
        /// </summary>
        private int bytePosition;
        /// <summary>
        /// Bits of currentWord consumed, kept from 0 to 31 between SkipBits calls.
        /// </summary>
        private int bitsUsed;
        private BitBuffer.BitMasks masks;

        /// <summary>
        /// Data is assigned before length is computed, so if the FLVWriter call throws, the array
        /// is kept but length falls back to 0 and SkipBits then treats every byte as past the end.
        /// </summary>
        public BitBuffer(byte[] data)
        {
            this.masks = new BitBuffer.BitMasks();
            // Masks[n] holds n low one-bits, (1 << n) - 1, for n from 0 to 8; WriteBits only
            // indexes it with counts that are at most 8.
            object mask = new int[]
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
            this.masks.Masks = (mask as int[]);
            this.bitCursor = 8;
            try
            {
                this.Data = data;
                this.length = GarriTor.Container.FLVWriter.Ⴅ<System.Array>(data, 0, 'Ɠ', 407);
            }
            catch (Exception)
            {
                this.length = 0;
            }
        }

        /// <summary>
        /// If the allocation throws, for example for a negative size, length is 0 and Data stays
        /// null.
        /// </summary>
        public BitBuffer(int size)
        {
            this.masks = new BitBuffer.BitMasks();
            object mask = new int[]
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
            this.masks.Masks = (int[])mask;
            this.bitCursor = 8;
            try
            {
                this.Data = new byte[size];
                this.length = size;
            }
            catch (Exception)
            {
                this.length = 0;
            }
        }

        /// <summary>
        /// Sets up the read side over the caller's array through Attach; the bytes are not copied.
        /// </summary>
        public BitBuffer(byte[] data, int offset, int size)
        {
            this.masks = new BitBuffer.BitMasks();
            object mask = new int[]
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
            this.masks.Masks = (mask as int[]);
            this.bitCursor = 8;
            object mask2 = new int[]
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
            this.masks.Masks = (int[])mask2;
            this.Attach(data, offset, size);
        }

        public int BitCursor
        {
            get
            {
                return this.bitCursor;
            }
            set
            {
                this.bitCursor = value;
            }
        }

        public int Length
        {
            get
            {
                return this.length;
            }
            set
            {
                this.length = value;
            }
        }

        public int BytePosition
        {
            get
            {
                return this.bytePosition;
            }
            set
            {
                this.bytePosition = value;
            }
        }

        public int BitsUsed
        {
            get
            {
                return this.bitsUsed;
            }
            set
            {
                this.bitsUsed = value;
            }
        }

        /// <summary>
        /// Exposes masks.Count, which Attach sets to its starting offset and Reset clears to 0.
        /// </summary>
        public int CurrentBits
        {
            get
            {
                return this.masks.Count;
            }
            set
            {
                this.masks.Count = value;
            }
        }

        /// <summary>
        /// On failure Data and length keep their old values; on success the cursors and the pending
        /// byte are left as they were.
        /// </summary>
        public bool TryAllocate(int size)
        {
            try
            {
                this.Data = new byte[size];
            }
            catch (Exception)
            {
                return false;
            }
            this.length = size;
            
            return true;
        }

        /// <summary>
        /// Clears the write state and replaces Data with a zeroed array of length bytes, so earlier
        /// output is lost; currentWord and nextWord are left unchanged.
        /// </summary>
        public void Reset()
        {
            this.bitCursor = 8;
            this.masks.Value = 0;
            this.masks.Count = 0;
            this.bitsUsed = 0;
            this.bytePosition = 0;
            this.Data = new byte[this.length];
        }

        /// <summary>
        /// Whole 4-byte groups go out as 32-bit words and the rest byte by byte. For bitCount 44
        /// this writes one word from bytes 0-3, all 8 bits of byte 4, then the high 4 bits of byte
        /// 5.
        /// </summary>
        public void WriteBlock(byte[] data, int bitCount)
        {
            int word = 0;
            int index = 0;
            int byteCount = bitCount >> 3;
            int bitsDone = 0;
            int words = byteCount >> 2;
            while (words != 0)
            {
                word = (data[index++] & 255) << 24;
                word |= (data[index++] & 255) << 16;
                word |= (data[index++] & 255) << 8;
                word |= data[index++] & 255;
                this.WriteBits(word, 32);
                words--;
            }
            // index is four times the word count here, so bitsDone starts at the bits already
            // written.
            bitsDone = index * 8;
            while (bitsDone < bitCount)
            {
                // A last chunk of exactly 8 bits also takes this branch with a shift of 0, so
                // bitCount 40 ends by writing byte 4 whole; index need not advance because the
                // loop then ends.
                if (bitCount - bitsDone <= 8)
                {
                    this.WriteBits(data[index] >> (8 - (bitCount - bitsDone)), bitCount - bitsDone);
                }
                else
                {
                    this.WriteBits(data[index++], 8);
                }
                bitsDone += 8;
            }
        }

        /// <summary>
        /// Writes the low count bits of value, highest first. Each loop pass fills the pending byte
        /// with the top bitCursor bits still to write and flushes it; the remaining bits, now no
        /// more than bitCursor, are shifted into place. Example: with bitCursor 5, writing 7 bits
        /// of 0x7F puts (0x7F &gt;&gt; 2) &amp; 31 = 31 into the byte and flushes it, then (0x7F
        /// &amp; 3) &lt;&lt; 6 = 0xC0 starts the next byte, leaving bitCursor 6.
        /// </summary>
        public void WriteBits(int value, int count)
        {
            while (count > this.bitCursor)
            {
                this.masks.Value = this.masks.Value | value >> count - this.bitCursor & this.masks.Masks[this.bitCursor];
                this.Data[this.bytePosition++] = (byte)this.masks.Value;
                count -= this.bitCursor;
                this.bitCursor = 8;
                this.masks.Value = 0;
            }
            this.masks.Value = this.masks.Value | (value & this.masks.Masks[count]) << this.bitCursor - count;
            this.bitCursor -= count;
            // A part-filled byte is stored at bytePosition without advancing, so Data and ToArray
            // already include it and later writes OR more bits into the same value.
            if (this.bitCursor != 0)
            {
                this.Data[this.bytePosition] = (byte)this.masks.Value;
                return;
            }
            this.Data[this.bytePosition++] = (byte)this.masks.Value;
            this.masks.Value = 0;
            this.bitCursor = 8;
        }

        public byte[] ToArray()
        {
            // Rounds the written bit count up to whole bytes: bytePosition 2 with bitCursor 5
            // gives (16 + 3 + 7) / 8 = 3, and with bitCursor 8 gives 2.
            int size = (this.bytePosition * 8 + (8 - this.bitCursor) + 7) / 8;
            byte[] result = new byte[size];
            ByteParser.Ⴈ<System.Array, System.Array>(this.Data, 0, result, 0, size, 648, 712);
            return result;
        }

        /// <summary>
        /// Repositions the reader at offset: a full read loads eight bytes into currentWord and
        /// nextWord and leaves bytePosition at offset + 8, where SkipBits continues. A range error
        /// near the end of Data is swallowed, leaving the words partly filled or holding earlier
        /// values. It also clears bitsUsed and resets bitCursor.
        /// </summary>
        public void LoadWords(int offset)
        {
            this.bytePosition = offset;
            try
            {
                this.currentWord = (this.Data[this.bytePosition++] & 255) << 24;
                this.currentWord |= (this.Data[this.bytePosition++] & 255) << 16;
                this.currentWord |= (this.Data[this.bytePosition++] & 255) << 8;
                this.currentWord |= this.Data[this.bytePosition++] & 255;
                this.nextWord = (this.Data[this.bytePosition++] & 255) << 24;
                this.nextWord |= (this.Data[this.bytePosition++] & 255) << 16;
                this.nextWord |= (this.Data[this.bytePosition++] & 255) << 8;
                this.nextWord |= this.Data[this.bytePosition++] & 255;
            }
            catch (IndexOutOfRangeException)
            { }
            this.bitsUsed = 0;
            this.bitCursor = 8;
        }

        /// <summary>
        /// Points the reader at data without copying, sets length to size and preloads eight bytes
        /// from offset. Unlike LoadWords it indexes without moving bytePosition, then sets it to
        /// offset + 8 even if a range error was swallowed.
        /// </summary>
        public void Attach(byte[] data, int offset, int size)
        {
            this.Data = data;
            this.bytePosition = offset;
            this.masks.Count = offset;
            this.length = size;
            try
            {
                this.currentWord = (data[this.bytePosition] & 255) << 24;
                this.currentWord |= (data[this.bytePosition + 1] & 255) << 16;
                this.currentWord |= (data[this.bytePosition + 2] & 255) << 8;
                this.currentWord |= data[this.bytePosition + 3] & 255;
                this.nextWord = (data[this.bytePosition + 4] & 255) << 24;
                this.nextWord |= (data[this.bytePosition + 5] & 255) << 16;
                this.nextWord |= (data[this.bytePosition + 6] & 255) << 8;
                this.nextWord |= data[this.bytePosition + 7] & 255;
            }
            catch (IndexOutOfRangeException)
            { }
            this.bytePosition = offset + 8;
            this.bitsUsed = 0;
        }

        /// <summary>
        /// Returns the next count bits, up to 32, without consuming them; SkipBits advances.
        /// overflow is how many of them run past currentWord into nextWord: with bitsUsed 28 and
        /// count 8 it is 4, so the low 4 bits of currentWord are joined with the top 4 bits of
        /// nextWord.
        /// </summary>
        public uint ReadBits(int count)
        {
            int overflow = count + this.bitsUsed - 32;
            if (overflow <= 0)
            {
                // Masking off the consumed high bits and shifting right leaves the field at the
                // bottom: bitsUsed 4 and count 8 keep bits 27 down to 20.
                return ((uint)this.currentWord & uint.MaxValue >> this.bitsUsed) >> 32 - this.bitsUsed - count;
            }
            uint high = uint.MaxValue >> this.bitsUsed & (uint)this.currentWord;
            uint low = (uint)this.nextWord >> 32 - overflow;
            return high << overflow | low;
        }

        /// <summary>
        /// Consumes count bits. When the total reaches 32 the window slides one word: nextWord
        /// moves into currentWord and four bytes from bytePosition become the new nextWord. Only
        /// one word is shifted per call, so a count up to 32 keeps bitsUsed below 32.
        /// </summary>
        public void SkipBits(int count)
        {
            this.bitsUsed += count;
            if (this.bitsUsed < 32)
            {
                return;
            }
            this.currentWord = this.nextWord;
            if (this.bytePosition + 3 < this.length)
            {
                this.nextWord = ((int)this.Data[this.bytePosition] & 255) << 24 | ((int)this.Data[this.bytePosition + 1] & 255) << 16 | ((int)this.Data[this.bytePosition + 2] & 255) << 8 | ((int)this.Data[this.bytePosition + 3] & 255);
            }
            else
            {
                // Bytes at or past length read as zero: with length 10 and bytePosition 8,
                // nextWord becomes Data[8] << 24 | Data[9] << 16.
                this.nextWord = 0;
                if (this.bytePosition < this.length)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        this.nextWord <<= 8;
                        if (this.bytePosition + i < this.length)
                        {
                            this.nextWord |= (int)this.Data[this.bytePosition + i] & 255;
                        }
                    }
                }
            }
            // bytePosition moves by 4 even past length, so it keeps pointing just after nextWord.
            this.bytePosition += 4;
            this.bitsUsed -= 32;
        }

        /// <summary>
        /// Holds the bit-mask table, the pending output byte in Value, and the counter exposed as
        /// CurrentBits.
        /// </summary>
        internal sealed class BitMasks
        {
            internal int[] Masks;
            internal int Value;
            internal int Count;

            internal BitMasks()
            {
                
            }
        }
    }
}
