namespace Codec
{
    /// <summary>
    /// Computes a CRC-32 over two buffers and stores it in the first one.
    /// </summary>
    internal sealed class Crc32Calculator
    {
        /// <summary>
        /// The first buffer. Receives the checksum at bytes 22 to 25.
        /// </summary>
        public byte[] Data;

        /// <summary>
        /// The number of bytes of <see cref="Data"/> included in the checksum.
        /// </summary>
        public int Length;

        /// <summary>
        /// The second buffer.
        /// </summary>
        public byte[] SecondBuffer;

        /// <summary>
        /// The number of bytes of <see cref="SecondBuffer"/> included in the checksum.
        /// </summary>
        public int Offset;

        /// <summary>
        /// The CRC lookup table.
        /// </summary>
        private static int[] crcTable;

        static Crc32Calculator()
        {
            crcTable = new int[256];

            for (int polynomial = 0; polynomial < crcTable.Length; polynomial++)
            {
                // Each entry is the CRC of a single byte value placed in the top 8 bits.
                crcTable[polynomial] = ComputeEntry(polynomial);
            }
        }

        private static int ComputeEntry(int polynomial)
        {
            const int g = 0x04C11DB7;
            // The table is built MSB-first (not reflected). Entry 1 works out to 0x04C11DB7 after
            // eight shifts.
            int remainder = polynomial << 24;

            // Calculate the GF(2) remainder of polynomial / g:
            for (int unit = 0; unit < 8; unit++)
            {
                // The int is widened to long with sign extension, so this tests bit 31 of
                // remainder.
                if ((remainder & 0x80000000L) != 0)
                    remainder = (remainder << 1) ^ g;
                else
                    remainder <<= 1;
            }

            return remainder;
        }

        /// <summary>
        /// Gets bit 2 of the sixth byte of <see cref="Data"/>.
        /// </summary>
        /// <returns>4 if the bit is set, otherwise 0.</returns>
        public int GetFlag()
        {
            return this.Data[5] & 0x04;
        }

        /// <summary>
        /// Computes the checksum and writes it into <see cref="Data"/>.
        /// </summary>
        public void UpdateChecksum()
        {
            // The checksum field is zeroed first so that any old value in bytes 22 to 25 does not
            // feed into the new checksum. Data must therefore hold at least 26 bytes as well as
            // Length bytes.
            this.Data[1 + 20 + 1] = 0;
            this.Data[1 + 20 + 2] = 0;
            this.Data[1 + 20 + 2 + 1] = 0;
            this.Data[1 + 20 + 2 + 2] = 0;
            int crc = 0;
            for (int i = 0; i < this.Length; i++)
            {
                // The mask drops the sign bits of the arithmetic shift, keeping the table index in
                // 0 to 255. The CRC starts at 0 and has no final XOR.
                crc = (crc << 8) ^ crcTable[(int)(uint)((crc >> 24) & 0xff) ^ (this.Data[i] & 0xff)];
            }

            for (int i = 0; i < this.Offset; i++)
            {
                // SecondBuffer must hold at least Offset bytes. Its bytes continue the same
                // running CRC after Data.
                crc = (crc << 8) ^ crcTable[(int)(uint)((crc >> 24) & 0xff) ^ (this.SecondBuffer[i] & 0xff)];
            }
            // The checksum is stored least significant byte first, starting at index 22.
            this.Data[1 + 20 + 1] = (byte)crc;
            this.Data[1 + 20 + 2] = (byte)(crc >> 8);
            this.Data[1 + 20 + 2 + 1] = (byte)(crc >> 16);
            this.Data[1 + 20 + 2 + 2] = (byte)(crc >> 24);
        }
    }
}
