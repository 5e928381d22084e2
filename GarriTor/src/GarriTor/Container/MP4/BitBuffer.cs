using System;

namespace GarriTor.Container.MP4
{
    /// <summary>
    /// Reads and writes bit fields most significant bit first, as ADTS headers and the MPEG-4
    /// AudioSpecificConfig store them.
    /// </summary>
    internal sealed class BitBuffer
    {
        private readonly byte[] data;
        private readonly int end;
        private int bitPosition;

        /// <summary>Reads from the buffer's bytes, starting at its offset.</summary>
        public BitBuffer(OffsetBuffer<byte> buffer)
        {
            data = buffer.Array;
            bitPosition = buffer.Offset * 8;
            end = buffer.Offset + buffer.Count;
        }

        public BitBuffer(MediaBuffer<byte> buffer) : this(buffer.Buffer)
        {
        }

        /// <summary>An empty buffer of size bytes for writing.</summary>
        public BitBuffer(int size)
        {
            data = new byte[size];
            end = size;
        }

        /// <summary>The next count bits (at most 32) as a number; bits past the end read as 0.</summary>
        public int GetBits(int count)
        {
            var value = 0;
            for (var i = 0; i < count; i++, bitPosition++)
            {
                var index = bitPosition >> 3;
                var bit = index < end ? (data[index] >> (7 - (bitPosition & 7))) & 1 : 0;
                value = value << 1 | bit;
            }
            return value;
        }

        /// <summary>Appends the low count bits of value.</summary>
        public void PutBits(int value, int count)
        {
            for (var i = count - 1; i >= 0; i--, bitPosition++)
            {
                if (((value >> i) & 1) != 0)
                    data[bitPosition >> 3] |= (byte)(0x80 >> (bitPosition & 7));
            }
        }

        /// <summary>The bytes written so far, the last one padded with zero bits.</summary>
        public byte[] SaveBuffer()
        {
            var result = new byte[(bitPosition + 7) / 8];
            Array.Copy(data, result, result.Length);
            return result;
        }
    }
}
