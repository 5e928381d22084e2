/*
 * Measures an ID3v2 tag at the stream's current position and copies its bytes into RawData,
 * leaving the stream just past the tag, or unchanged with an empty RawData when no tag is present.
 */
using System.IO;

namespace GarriTor.Container
{
	class Id3Tag
	{
		readonly long tagEndPosition;
		readonly long tagStartPosition;
		readonly byte[] rawData;
		public Id3Tag(Stream input)
		{
			tagStartPosition = input.Position;
			BinaryReader r = new BinaryReader(input);
			byte[] data = r.ReadBytes(10);
			if (data[0] == 0x49 && data[1] == 0x44 && data[2] == 0x33)
			{
				int offset = 0;
				if ((data[5] & 64) == 64)
				{
					byte[] sizeExtended = r.ReadBytes(4);
					offset = sizeExtended[0] * 2097152 +
		sizeExtended[1] * 16384 +
		sizeExtended[2] * 128 +
		sizeExtended[3] * 1;
				}

			// Each size byte carries seven bits, so bytes 0, 0, 2, 1 give 2 * 128 + 1 = 257 body
			// bytes.
			int size = data[6] * 2097152;
			size += data[7] * 16384;
			size += data[8] * 128;
			size += data[9] * 1;
			r.ReadBytes(size);
			// Flag bit 16 marks a 10-byte footer after the body.
			if ((data[5] & 16) == 16)
			{
				r.ReadBytes(10);
			}
		}
		else
		{
				// No "ID3" marker, so the 10 header bytes are put back and the tag length becomes
				// zero.
				input.Position -= 10;
		}
		tagEndPosition = input.Position;
	input.Position = tagStartPosition;
	rawData = r.ReadBytes((int)(tagEndPosition - tagStartPosition));
	}
	public byte[] RawData
	{
		get
		{
			return rawData;
		}
	}

}
}
