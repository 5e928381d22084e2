/*
 * Parses one block element: after the size it reads a position value, the track number and a flags
 * byte, and when the flags ask for lacing it splits the body into frames. Each frame is a new
 * BlockGroup2 in Frames that copies the parent's position, track and key-frame flag. Any body
 * bytes left after that go into Payload.
 */
using System.Collections.Generic;
using GarriTor.Container;
using GarriTor.MP4Toolkit;

namespace Codec
{
	internal class BlockGroup2 : ElementBox
	{
		public byte[] Payload;

		public List<BlockGroup2> Frames;

		public bool IsKeyFrame;

		public short TrackNumber;

		/// <summary>
		/// Stays -1 until Parse reads it.
		/// </summary>
		public long Position = -1L;

		public static int SharedCount;

		protected byte flags;

		public long Timecode;

		public LacingKind Lacing;

		public BlockGroup2(ActivatorEntry entry)
		{
			base.Element = entry;
		}

		public override ParseResult Parse(BitStreamReader reader)
		{
			base.ReadSize(reader);
			long start = reader.Position;
			this.Position = reader.ReadExpandableLength();
			this.TrackNumber = (short)reader.ReadBitCount(2);
			this.flags = (byte)reader.ReadUnsignedBits(1);
			// Bits 1–2 of the flags byte give the lacing mode, and the bit with value 0x80 marks a
			// key frame.
			this.Lacing = (LacingKind)((this.flags >> 1) & 3);
			this.IsKeyFrame = ((this.flags & 0x80) == 0x80);
			if (this.Lacing != LacingKind.None)
			{
				if (this.Lacing == LacingKind.Fixed)
				{
					int count = (int)reader.ReadUnsignedBits(1);
					long consumed = reader.RemainingFrom(start);
					// Fixed lacing splits the rest of the body evenly across count + 1 frames; for
					// example, Size 100, 4 header bytes and count 3 give (100 - 4) / 4 = 24 bytes
					// per frame.
					long frameSize = (this.Size - consumed) / (count + 1);
					this.Frames = new List<BlockGroup2>();
					for (int i = 0; i <= count; i++)
					{
						byte[] data = this.ReadPayload(reader, frameSize);
						BlockGroup2 frame = new BlockGroup2(ElementIdMap.GetEntry(ElementType.Block));
						frame.Position = this.Position;
						frame.TrackNumber = this.TrackNumber;
						frame.Lacing = LacingKind.None;
						frame.IsKeyFrame = this.IsKeyFrame;
						frame.Payload = data;
						this.Frames.Add(frame);
					}
				}
				else if (this.Lacing == LacingKind.Ebml)
				{
					int count = (int)reader.ReadUnsignedBits(1);
					long[] sizes = new long[count + 1];
					long first = reader.ReadExpandableLength();
					long previous = first;
					long total = first;
					sizes[0] = first;
					// Each size after the first is stored as a signed difference from the one
					// before. The last frame's size is never stored and is taken from the bytes
					// left once all sizes are read.
					for (int i = 1; i < count; i++)
					{
						long size = reader.ReadSignedLength() + previous;
						sizes[i] = size;
						previous = size;
						total += size;
					}
					long available = this.Size - (reader.Position - start);
					sizes[count] = available - total;
					this.Frames = new List<BlockGroup2>();
					for (int i = 0; i <= count; i++)
					{
						byte[] data = this.ReadPayload(reader, sizes[i]);
						BlockGroup2 frame = new BlockGroup2(ElementIdMap.GetEntry(ElementType.Block));
						frame.Position = this.Position;
						frame.TrackNumber = this.TrackNumber;
						frame.Lacing = LacingKind.None;
						frame.IsKeyFrame = this.IsKeyFrame;
						frame.Payload = data;
						this.Frames.Add(frame);
					}
				}
			}
			// For laced blocks this reads any bytes the frames did not use, such as the remainder
			// of an uneven fixed split.
			long remaining = this.Size - (reader.Position - start);
			this.Payload = this.ReadPayload(reader, remaining);
			return ParseResult.Success;
		}
	}
}
