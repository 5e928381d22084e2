/*
 * Writes entropy-coded data with a binary arithmetic coder. Token lists for macroblock rows are
 * packed into interleaved partitions, and small helpers write tree-coded modes, motion vector
 * differences and segment ids through the same writer. DecodeBlock runs the bit writer inline. It
 * loads count, range and low from the writer after InitializeEncoder, then codes each token's tree
 * bits, extra bits and sign bit. It stores that state back before StopEncode flushes it. Each
 * partition except the last has a 3-byte size field placed ahead of all partition data.
 */
namespace Codec
{
	using System;

	internal static partial class RateController
	{
		internal static void DecodeBlock(Encoder encoder, HandleRef sizeCursor, Int32 partitionCount, ref Int32 totalSize)
		{
			ChunkHeader writer = encoder.Writer;
			// Reserves 3 bytes for each partition but the last; for example, 4 partitions reserve
			// 9 bytes, and the first partition's data starts right after them.
			totalSize = 3 * (partitionCount - 1);
			HandleRef partitionCursor = sizeCursor + totalSize;
			for (Int32 partition = 0; partition < partitionCount; partition++)
			{
				InitializeEncoder(writer, partitionCursor);
				Int32 count = writer.Reserved;
				UInt32 range = writer.Version;
				UInt32 lowValue = writer.Size;
				// Rows are dealt out round-robin: with 2 partitions, partition 0 codes rows 0, 2,
				// 4 and partition 1 codes rows 1, 3, 5.
				for (Int32 row = partition; row < encoder.Common.MacroblockRows; row += partitionCount)
				{
					Segment[] tokens = (Segment[])encoder.TokenLists[row].Tokens;
					Int32 stop = encoder.TokenLists[row].Stop;
					for (Int32 index = encoder.TokenLists[row].Start; index < stop; index++)
					{
						Int32 tokenId = tokens[index].Start;
						SymbolEntry[] encodings = (SymbolEntry[])BitPacker.CoefficientEncodings;
						CodeEntry2 extra = ((CodeEntry2[])BitPacker.ExtraBits)[tokenId];
						Byte[] context = (Byte[])tokens[index].Data;
						Int32 value = encodings[tokenId].Value;
						Int32 length = encodings[tokenId].Length;
						Int32 node = 0;
						// A nonzero Length skips the token's first tree decision, so coding starts
						// at node 2 with one bit fewer.
						if (tokens[index].Length != 0)
						{
							length--;
							node = 2;
						}
						do
						{
							Int32 bit = (value >> --length) & 1;
							// The node's probability scales the range; the added 1 keeps split at
							// least 1, so range never collapses to zero.
							UInt32 split = 1u + (((range - 1u) * context[node >> 1]) >> 8);
							node = BitPacker.CoefficientTree[node + bit];
							if (bit != 0)
							{
								lowValue += split;
								range -= split;
							}
							else
							{
								range = split;
							}
							// The shift from BitLengths renormalizes range, and count tracks the
							// bits that are pending before a full byte can be written.
							UInt32 shift = BitLengths[range];
							range <<= (Int32)shift;
							count += (Int32)shift;
							// Once count reaches zero or more, the top byte of low is complete and
							// is written out.
							if (count >= 0)
							{
								Int32 offset = (Int32)((Int64)shift - count);
								// A carry out of low ripples back into bytes already written:
								// trailing 0xFF bytes become 0, and the byte before them is
								// incremented.
								if (((lowValue << (offset - 1)) & 0x80000000u) != 0u)
								{
									Int32 position = (Int32)writer.Offset - 1;
									while (position >= 0 && writer.Descriptor.EqualsAt(position, 255))
									{
										writer.Descriptor.SetAt(position, (Byte)0);
										position--;
									}
									writer.Descriptor.AddAt(position, 1);
								}
								writer.Descriptor.SetAt((Int32)writer.Offset++, (Byte)(lowValue >> (24 - offset)));
								lowValue <<= offset;
								shift = (UInt32)count;
								// After the byte is written, low keeps only 24 bits and count
								// drops by 8 for the next byte.
								lowValue &= 0xffffffu;
								count -= 8;
							}
							lowValue <<= (Int32)shift;
						}
						while (length != 0);

						// A nonzero BaseValue means the token carries extra bits in End: bit 0 is
						// the sign, and the higher bits are coded through extra.Tree.
						if (extra.BaseValue != 0)
						{
							Int32 extraValue = tokens[index].End;
							Int32 extraLength = extra.Length;
							if (extraLength != 0)
							{
								Byte[] probabilities = (Byte[])extra.Probabilities;
								Int32 bits = extraValue >> 1;
								Int32 extraNode = 0;
								do
								{
									Int32 bit = (bits >> --extraLength) & 1;
									UInt32 split = 1u + (((range - 1u) * probabilities[extraNode >> 1]) >> 8);
									extraNode = extra.Tree[extraNode + bit];
									if (bit != 0)
									{
										lowValue += split;
										range -= split;
									}
									else
									{
										range = split;
									}
									UInt32 shift = BitLengths[range];
									range <<= (Int32)shift;
									count += (Int32)shift;
									if (count >= 0)
									{
										Int32 offset = (Int32)((Int64)shift - count);
										if (((lowValue << (offset - 1)) & 0x80000000u) != 0u)
										{
											Int32 position = (Int32)writer.Offset - 1;
											while (position >= 0 && writer.Descriptor.EqualsAt(position, 255))
											{
												writer.Descriptor.SetAt(position, (Byte)0);
												position--;
											}
											writer.Descriptor.AddAt(position, 1);
										}
										writer.Descriptor.SetAt((Int32)writer.Offset++, (Byte)(lowValue >> (24 - offset)));
										lowValue <<= offset;
										shift = (UInt32)count;
										lowValue &= 0xffffffu;
										count -= 8;
									}
									lowValue <<= (Int32)shift;
								}
								while (extraLength != 0);
							}

							// The sign bit is coded at even odds, so range splits in half; for
							// example, range 200 gives half 100. A single shift then renormalizes
							// it.
							UInt32 half = (range + 1u) >> 1;
							if ((extraValue & 1) != 0)
							{
								lowValue += half;
								range -= half;
							}
							else
							{
								range = half;
							}
							range <<= 1;
							if ((lowValue & 0x80000000u) != 0u)
							{
								Int32 position = (Int32)writer.Offset - 1;
								while (position >= 0 && writer.Descriptor.EqualsAt(position, 255))
								{
									writer.Descriptor.SetAt(position, (Byte)0);
									position--;
								}
								writer.Descriptor.AddAt(position, 1);
							}
							lowValue <<= 1;
							// With only one bit added, count can reach 0 only when a byte is
							// exactly full, so the code writes that byte and resets count to -8.
							if (++count == 0)
							{
								count = -8;
								writer.Descriptor.SetAt((Int32)writer.Offset++, (Byte)(lowValue >> 24));
								lowValue &= 0xffffffu;
							}
						}
					}
				}
				// The local state must go back into the writer before StopEncode, which flushes
				// from these fields.
				writer.Reserved = count;
				writer.Size = lowValue;
				writer.Version = range;
				StopEncode(writer);
				totalSize = totalSize + (Int32)writer.Offset;
				// The last partition gets no size field, so a reader finds its size from the data
				// that remains.
				if (partition < partitionCount - 1)
				{
					WritePartitionSize(sizeCursor, (Int32)writer.Offset);
					sizeCursor += 3;
					partitionCursor = partitionCursor + (Int32)writer.Offset;
				}
			}
		}

		internal static void ResetContext(ref Encoder encoder, ChunkHeader writer)
		{
		}

		internal static void WriteChannelCode(ChunkHeader writer, BlockIndex mode, Byte[] probabilities)
		{
			// Modes below 5 or above 9 are replaced by Minimum or Maximum, and ChannelEncodings is
			// indexed at mode minus 5.
			if ((Int32)mode < 5)
			{
				mode = BlockIndex.Minimum;
			}
			else if ((Int32)mode > 9)
			{
				mode = BlockIndex.Maximum;
			}
			WriteTreeToken(writer, BitPacker.ChannelTree, probabilities, 0, BitPacker.ChannelEncodings[(Int32)mode - 5]);
		}

		internal static void WriteChannelCodeAlt(ChunkHeader writer, BlockData mode, Byte[] probabilities)
		{
			// Modes are limited to the range 10 to 13, and the table is indexed at mode minus 10.
			if ((Int32)mode < 10)
			{
				mode = BlockData.Minimum;
			}
			else if ((Int32)mode > 13)
			{
				mode = BlockData.Maximum;
			}
			WriteTreeToken(writer, BitPacker.AltChannelTree, probabilities, 0, BitPacker.AltChannelEncodings[(Int32)mode - 10]);
		}

		internal static void ComputeDelta(ChunkHeader writer, BitCursor vector, BitCursor reference, ChannelBuffer[] contexts)
		{
			// The vector is written relative to the reference; for example, row 6 against 4 gives
			// a delta of 2.
			BitCursor delta = new BitCursor();
			delta.Row = (Int16)(vector.Row - reference.Row);
			delta.Column = (Int16)(vector.Column - reference.Column);
			WriteMotionVector(writer, delta, contexts);
		}

		internal static void ProcessChannelPair(ChunkHeader writer, BlockContext2 block, MatrixHolder frame)
		{
			// Nothing is written unless segmentation is enabled and the segment map is being
			// updated.
			if (frame.SegmentationEnabled == 0 || frame.UpdateSegmentMap == 0)
			{
				return;
			}
			// Segment ids form a two-level tree: the first bit uses probability 0 to choose
			// between ids 0–1 and ids 2–3, and the second bit uses probability 1 or 2. Any id
			// outside 1 to 3 is coded as 0.
			switch (block.SegmentId)
			{
				case 1:
					WriteBit(writer, 0, (Int32)frame.SegmentTreeProbabilities[0]);
					WriteBit(writer, 1, (Int32)frame.SegmentTreeProbabilities[1]);
					break;
				case 2:
					WriteBit(writer, 1, (Int32)frame.SegmentTreeProbabilities[0]);
					WriteBit(writer, 0, (Int32)frame.SegmentTreeProbabilities[2]);
					break;
				case 3:
					WriteBit(writer, 1, (Int32)frame.SegmentTreeProbabilities[0]);
					WriteBit(writer, 1, (Int32)frame.SegmentTreeProbabilities[2]);
					break;
				default:
					WriteBit(writer, 0, (Int32)frame.SegmentTreeProbabilities[0]);
					WriteBit(writer, 0, (Int32)frame.SegmentTreeProbabilities[1]);
					break;
			}
		}
	}
}
