/*
 * Parses and writes a Matroska Block element. The element holds a track number VInt, a 2-byte
 * signed timecode relative to the cluster, a flags byte, and then frame data that may be laced.
 * Populate splits laced data into DelacedElementBlocks, one unlaced block per frame, and puts any
 * bytes left after them into Data. WriteElementData goes the other way and picks a lacing mode
 * from the frame sizes in DelacedElementBlocks. AddSample fills DelacedElementBlocks for writing,
 * so the lacing written depends on how many samples were added and on their sizes.
 */
using System;
using System.Collections.Generic;
using System.IO;

using GarriTor.Container.MP4;

namespace GarriTor.Container.Elements
{
#pragma warning disable 1591
	public class ElementBlock : ElementBase
	{
		public static int Counter = 0;

		/// <summary>
		/// TrackNumber stays -1 until Populate or AddSample sets it.
		/// </summary>
		public ElementBlock(ElementMap id)
		{
			TrackNumber = -1;
			Id = id;
		}

		public byte[] Data;
		protected byte Flags;

		public bool InvisibleFrame; //3
		public LacingType LacingType = LacingType.NoLacing; //4..5
		public long ClusterTimeCode;

		public List<ElementBlock> DelacedElementBlocks;

		public short Timecode;
		public long TrackNumber;

		public override PopulateResult Populate(EbmlReader reader)
		{
			// The size is read first, so start below is measured after it and ElementSize bytes
			// remain from there.
			ReadElementSize(reader);

			long start = reader.Position;
			TrackNumber = reader.ReadVInt();
			Timecode = (short)reader.ReadFixedSInt(2);
			Flags = (byte)reader.ReadFixedInt(1);

			// Bits 1-2 of the flags byte hold the lacing mode and bit 3 (value 8) the invisible
			// flag; the two bits are cast straight to LacingType, and any mode without a case
			// below throws NotSupportedException.
			byte t = (byte)((Flags >> 1) & 0x03);

			LacingType = (LacingType)t;
			InvisibleFrame = (Flags & 8) == 8;

			if (LacingType != LacingType.NoLacing)
			{
				switch (LacingType)
				{
					case LacingType.FixedSizeLacing:
						{
							// The count byte stores the number of frames minus one, which is why
							// the loop runs to frameCount inclusive.
							int frameCount = (int)reader.ReadFixedInt(1);

							long relativeRead = reader.GetRelativePositionTo(start);
							long totalElementDataRead = (long)ElementSize - (long)relativeRead;

							if (totalElementDataRead < 0)
							{
								throw new InvalidDataException("Laced block data size is out of range");
							}
							
							// Every frame gets an equal share, e.g. 95 remaining bytes and a count
							// byte of 4 give 5 frames of 19 bytes.
							long frameSize = totalElementDataRead / (long)(frameCount+1);

							DelacedElementBlocks = new List<ElementBlock>();

							for (int i = 0; i <= frameCount; i++)
							{
								byte[] buf = ReadBuffer(reader, frameSize);

								ElementBlock x = new ElementBlock(ElementIdMap.Find(ElementType.Block))
								{
									TrackNumber = TrackNumber,
									Timecode = Timecode,
									LacingType = GarriTor.Container.LacingType.NoLacing,
									InvisibleFrame = InvisibleFrame,
									Data = buf
								};

								DelacedElementBlocks.Add(x);
							}
					
							break;
						}

					case LacingType.EbmlLacing:
						{
							int frameCount = (int)reader.ReadFixedInt(1);
							long[] frameSizes = new long[frameCount + 1];

							// The first size is a VInt and each later size except the last is a
							// signed difference from the one before, so sizes 10, 12, 9 are stored
							// as 10, +2, -3.
							long frameSizeFirst = reader.ReadVInt();

							if (frameSizeFirst < 0 || frameSizeFirst > (long)ElementSize)
							{
								throw new InvalidDataException("Laced frame size is out of range");
							}

							long frameSizePrevious = frameSizeFirst;

							long totalFrameSize = frameSizeFirst;

							frameSizes[0] = frameSizeFirst;

							for (int i = 1; i < frameCount; i++)
							{
								long diff = (long)reader.ReadVsInt();
								long frameSize = diff + frameSizePrevious;

								// Each size and the running total are checked against ElementSize,
								// so corrupt sizes throw before any buffer is read.
								if (frameSize < 0 || frameSize > (long)ElementSize)
								{
									throw new InvalidDataException("Laced frame size is out of range");
								}

								frameSizes[i] = frameSize;

								frameSizePrevious = frameSize;
								totalFrameSize += frameSize;

								if (totalFrameSize > (long)ElementSize)
								{
									throw new InvalidDataException("Laced frame sizes exceed the block size");
								}
							}

							long position = reader.Position;
							long totalElementDataRead = (long)ElementSize - (position - start);
							// The last frame has no stored size and takes whatever is left of the
							// element.
							long frameSizeLast = totalElementDataRead - totalFrameSize;

							if (frameSizeLast < 0)
							{
								throw new InvalidDataException("Laced frame sizes exceed the block size");
							}

							frameSizes[frameCount] = frameSizeLast;

                            DelacedElementBlocks = new List<ElementBlock>();


						    for (int i = 0; i <= frameCount; i++)
						    {
						        byte[] buf = ReadBuffer(reader, frameSizes[i]);

						        ElementBlock x = new ElementBlock(ElementIdMap.Find(ElementType.Block))
						        {
						            TrackNumber = TrackNumber,
						            Timecode = Timecode,
						            LacingType = GarriTor.Container.LacingType.NoLacing,
						            InvisibleFrame = InvisibleFrame,
						            Data = buf
						        };

						        DelacedElementBlocks.Add(x);
						    }

						    break;
						}

					default:
						throw new NotSupportedException(String.Format("LacingType {0} is not supported", LacingType));
				}
			}

				// Bytes left after the frames go to Data: for an unlaced block this is the whole
				// frame, and for fixed-size lacing it is the division remainder (92 bytes over 5
				// frames gives 18 each and leaves 2).
				long position2 = reader.Position;
				long remainingSize = ((long)ElementSize - (position2 - start));
				Data = ReadBuffer(reader, remainingSize);

			return PopulateResult.Ok;
		}

		/// <summary>
		/// Lacing for writing is none for zero or one frame, fixed-size when every frame length
		/// equals the first, and EBML as soon as one differs.
		/// </summary>
		LacingType DetermineLacingType()
		{
			int frameSize = 0;

			Boolean first = false;

			// A single frame, or a block read without lacing, is written without lacing.
			if (DelacedElementBlocks == null || DelacedElementBlocks.Count <= 1)
				return LacingType.NoLacing;

			foreach(var delacedElementBlock in DelacedElementBlocks)
			{
				if(!first)
				{
					first = true;
					frameSize = delacedElementBlock.Data.Length;
				}
				else
				{
					if(delacedElementBlock.Data.Length != frameSize)
					{
						return LacingType.EbmlLacing;
					}
				}
			}

			return LacingType.FixedSizeLacing;
		}

		protected override long WriteElementData(EbmlWriter writer)
		{
			long size = writer.WrittenBytes;

			writer.WriteVInt(TrackNumber);
			writer.WriteFixedSInt(Timecode, 2);

			//Flags
			LacingType = DetermineLacingType();
			// Clears only the lacing and invisible bits (1-3), so bits a subclass set before
			// calling in are kept.
			Flags &= 0xF1;
			Flags |= (byte)(((int)LacingType & 3) << 1);
			Flags |= (byte)(InvisibleFrame ? 8 : 0);
			writer.WriteFixedInt(Flags, 1);

			// With exactly one added frame, that frame is written; otherwise Data is written.
			if (LacingType == LacingType.NoLacing)
				writer.WriteBytes(DelacedElementBlocks?.Count == 1 ? DelacedElementBlocks[0].Data : Data);

			if(LacingType == LacingType.FixedSizeLacing)
			{
				// The frame count is written minus one, matching how Populate reads it.
				writer.WriteFixedInt(DelacedElementBlocks.Count - 1, 1);

				foreach (ElementBlock f in DelacedElementBlocks)
				{
					writer.WriteBytes(f.Data);
				}
			}

			if(LacingType == LacingType.EbmlLacing)
			{
				writer.WriteFixedInt(DelacedElementBlocks.Count - 1, 1);

				Boolean first = false;
				long fsize = 0;

				// Sizes are written for all frames but the last, the first as a VInt and the rest
				// as differences from the previous size; a reader derives the last size from the
				// element size.
				for (int i = 0; i < DelacedElementBlocks.Count - 1; i++)
				{
					if (!first)
					{
						first = true;
						writer.WriteVInt(DelacedElementBlocks[i].Data.Length);
					}
					else
					{
						long diff = DelacedElementBlocks[i].Data.Length - fsize;
						writer.WriteVsInt(diff);
					}

					fsize = DelacedElementBlocks[i].Data.Length;
				}

				foreach (ElementBlock f in DelacedElementBlocks)
				{
					writer.WriteBytes(f.Data);
				}
			}

			// Returns only the bytes this method wrote, taken as the change in WrittenBytes.
			return writer.WrittenBytes - size;
		}


		/// <summary>
		/// Each call appends one sample as a simple-block frame, and several calls on one block
		/// make it laced when written.
		/// </summary>
		public virtual void AddSample(MatroskaWriterConfiguration configuration, long trackNumber, MediaBuffer<byte> buffer, long timeCodeScale, long segmentTimeCode, long clusterTimeCode)
		{
			if(DelacedElementBlocks == null)
			{
				DelacedElementBlocks = new List<ElementBlock>();
			}

			var blockSimple = (ElementIdMap.Find(ElementType.SimpleBlock).Instantiate()) as ElementSimpleBlock;
			blockSimple.Data = new byte[buffer.Buffer.Count];
			// Copies only the buffer's Offset/Count segment into a new array owned by the frame.
			Array.Copy(buffer.Buffer.Array, buffer.Buffer.Offset, blockSimple.Data, 0, buffer.Buffer.Count);


			TrackNumber = trackNumber;
			// Seconds scaled by TimeCodeScaleNanoRatio, minus the segment and cluster timecodes,
			// then truncated to short: 2.5 s at ratio 1000 with timecodes 0 and 2000 gives 500.
			// Each call overwrites Timecode and TrackNumber.
			var ts = (long)((buffer.StartTime.TotalSeconds

				* configuration.TimeCodeScaleNanoRatio)

				- (segmentTimeCode + clusterTimeCode));


			Timecode = (short)ts;

			DelacedElementBlocks.Add(blockSimple);
		}
	}
#pragma warning restore 1591
}
