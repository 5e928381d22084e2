/*
 * Computes a table-driven, MSB-first CRC-32 (polynomial 0x04C11DB7, initial value 0, no final XOR)
 * over Bytes and then Extra, and stores it little-endian in Bytes[22..25].
 */
namespace Codec
{
	internal sealed class Checksum
	{
		public byte[] Bytes;

		public int Length;

		public byte[] Extra;

		public int ExtraLength;

		private static int[] crcTable;

		public int GetFlag()
		{
			// Yields 4 when bit 2 of byte 5 is set, otherwise 0.
			return (int)(this.Bytes[5] & 4);
		}

		public void Finish()
		{
			// The checksum field is zeroed first so its old value is not fed into the new one;
			// Bytes must hold at least 26 bytes.
			this.Bytes[22] = 0;
			this.Bytes[23] = 0;
			this.Bytes[24] = 0;
			this.Bytes[25] = 0;
			int crc = 0;
			for (int i = 0; i < this.Length; i++)
			{
				// crc >> 24 is an arithmetic shift on int, so the & 255 mask is what keeps the
				// table index within 0..255.
				crc = crc << 8 ^ Checksum.crcTable[(crc >> 24 & 255) ^ this.Bytes[i]];
			}
			for (int i = 0; i < this.ExtraLength; i++)
			{
				crc = crc << 8 ^ Checksum.crcTable[(crc >> 24 & 255) ^ this.Extra[i]];
			}
			this.Bytes[22] = (byte)crc;
			this.Bytes[23] = (byte)(crc >> 8);
			this.Bytes[24] = (byte)(crc >> 16);
			this.Bytes[25] = (byte)(crc >> 24);
		}

		static Checksum()
		{
			Checksum.crcTable = new int[256];
			for (int i = 0; i < Checksum.crcTable.Length; i++)
			{
				Checksum.crcTable[i] = Checksum.ComputeEntry(i);
			}
		}

		private static int ComputeEntry(int index)
		{
			// Example: index 1 starts as 0x01000000, reaches bit 31 after seven shifts, and the
			// eighth shift drops it to 0 and XORs in the polynomial, giving 0x04C11DB7.
			int value = index << 24;
			for (int bit = 0; bit < 8; bit++)
			{
				if ((value & 2147483648L) != 0L)
				{
					value = (value << 1 ^ 79764919);
				}
				else
				{
					value <<= 1;
				}
			}
			return value;
		}
	}
}
