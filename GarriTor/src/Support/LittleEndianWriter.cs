namespace Support
{
	internal sealed class LittleEndianWriter {
		public static void WriteUInt16(byte[] buffer, int offset, uint value)
		{
			// Only the low 16 bits of value are stored, low byte first; offset and offset + 1 must
			// lie inside buffer.
			buffer[offset] = (byte)(value & 0xFF);
			buffer[offset + 1] = (byte)(value >> 8);
		}

		public static void WriteUInt32(byte[] buffer, int offset, uint value)
		{
			// Writes four bytes low byte first, so 0x12345678 becomes 78 56 34 12 at offset
			// through offset + 3.
			buffer[offset] = (byte)(value & 0xFF);
			buffer[offset + 1] = (byte)(value >> 8);
			buffer[offset + 2] = (byte)(value >> 16);
			buffer[offset + 3] = (byte)(value >> 24);
		}
	}
}
