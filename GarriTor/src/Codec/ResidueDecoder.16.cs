/*
 * Turns a block's coefficient buffers into token records and counts, and also provides tree-walk
 * cost helpers and plain sum-of-squares measures. DecodeFrame first asks ComputeMonoFlag whether
 * the buffers are empty enough to skip tokenizing. If they are, it clears or hands off the buffers
 * and returns. Otherwise it runs DecodeSpectrumFirst on buffer 24 when the mode allows, then
 * DecodeSpectrumSecond on buffers 0–15 and 16–23. Both tokenizers append to the shared tokens
 * array through tokenIndex, bump counters in state.cbv and rewrite the above and left context
 * bytes, so buffer order matters.
 */
namespace Codec
{
	internal static partial class ResidueDecoder
	{
		/// <summary>
		/// Emits one token per position from 0 up to the buffer's ႥႠ count (at most 16), plus a
		/// closing ႭႷ token when that count is reached. It writes tokens from tokenIndex onward and
		/// leaves tokenIndex just past the last one.
		/// </summary>
		internal static void DecodeSpectrumFirst(ChannelBuffer[] blocks, int blockIndex, Segment[] tokens, ref int tokenIndex, int planeType, FrameHeader frameType, ref sbyte aboveContext, ref sbyte leftContext, ref LzmaDecoder state)
		{
			int position = 0;
			int end = blocks[blockIndex].ႥႠ;
			int index = tokenIndex;
			short[] coefficients = (short[])blocks[blockIndex].Ⴍ;
			int coefficientBase = blocks[blockIndex].Ⴀ;
			// The starting context counts the nonzero neighbour flags. For example, above 1 and
			// left 0 give context 1, so context runs from 0 to 2.
			int context = (aboveContext != 0 ? 1 : 0) + (leftContext != 0 ? 1 : 0);
			while (true)
			{
				int band = BandTables.hu[position];
				int token;
				// The closing ႭႷ token gets no End value; only coefficient positions set End.
				if (position >= end)
				{
					token = CodecLimits.ႭႷ;
				}
				else
				{
					// The value is clamped to ±ႭႭ so the Codebooks index stays between
					// CoefficientOffset − ႭႭ and CoefficientOffset + ႭႭ.
					int value = coefficients[coefficientBase + BandTables.hw[position]];
					if (value < -CodecLimits.ႭႭ)
					{
						value = -CodecLimits.ႭႭ;
					}
					if (value > CodecLimits.ႭႭ)
					{
						value = CodecLimits.ႭႭ;
					}
					tokens[index].End = Codebooks[CoefficientOffset + value].High;
					token = Codebooks[CoefficientOffset + value].Low;
				}
				tokens[index].Start = token;
				tokens[index].Payload = state.bzi.qm.Ⴗ[planeType][band][context];
				// Example: frameType 0, planeType 1 and position 0 give 0 + 2 + 1 = 3; any later
				// position gives 2.
				tokens[index].Timestamp = (int)frameType * CodecLimits.ႠႣ * 2 + 2 * planeType + (position == 0 ? 1 : 0);
				// Sequence is 1 only at context 0, and then only for band above 0 on nonzero
				// planes or band above 1 on plane 0.
				tokens[index].Sequence = (context == 0 && ((band > 0 && planeType > 0) || (band > 1 && planeType == 0))) ? 1 : 0;
				state.cbv[planeType][band][context][token]++;
				// Each token picks the context for the next position through NextIndexTable.
				context = NextIndexTable[token];
				index++;
				// The loop stops after the closing token, or after position 15 when ++position
				// reaches 16. Short-circuiting keeps position unchanged on the closing token.
				// Example: end 3 emits positions 0–2, then the closing token with position left at
				// 3.
				if (position >= end || ++position >= 16)
				{
					break;
				}
			}
			tokenIndex = index;
			// The flag is 1 unless the walk ended where the plane starts (1 for plane 0, else 0).
			// Example: planeType 1 with end 0 leaves position 0, so the flag is 0.
			sbyte result = (sbyte)((position != (planeType != 0 ? 0 : 1)) ? 1 : 0);
			leftContext = result;
			aboveContext = result;
		}

		/// <summary>
		/// Works like DecodeSpectrumFirst, but plane 0 starts at position 1 and lookups use
		/// BandIndexTable and PartitionIndex. Example: plane 0 with end 1 emits only the closing
		/// token and sets both flags to 0.
		/// </summary>
		internal static void DecodeSpectrumSecond(ChannelBuffer[] blocks, int blockIndex, Segment[] tokens, ref int tokenIndex, int planeType, FrameHeader frameType, ref sbyte aboveContext, ref sbyte leftContext, ref LzmaDecoder state)
		{
			int position = (planeType != 0) ? 0 : 1;
			int end = blocks[blockIndex].ႥႠ;
			int index = tokenIndex;
			short[] coefficients = (short[])blocks[blockIndex].Ⴍ;
			int coefficientBase = blocks[blockIndex].Ⴀ;
			int context = (aboveContext != 0 ? 1 : 0) + (leftContext != 0 ? 1 : 0);
			while (true)
			{
				int band = BandIndexTable[position];
				int token = CodecLimits.ႭႷ;
				if (position < end)
				{
					int value = coefficients[coefficientBase + PartitionIndex[position]];
					if (value < -CodecLimits.ႭႭ)
					{
						value = -CodecLimits.ႭႭ;
					}
					if (value > CodecLimits.ႭႭ)
					{
						value = CodecLimits.ႭႭ;
					}
					tokens[index].End = Codebooks[CoefficientOffset + value].High;
					token = Codebooks[CoefficientOffset + value].Low;
				}
				tokens[index].Start = token;
				tokens[index].Payload = state.bzi.qm.Ⴗ[planeType][band][context];
				tokens[index].Timestamp = (int)frameType * CodecLimits.ႠႣ * 2 + 2 * planeType + (position == 0 ? 1 : 0);
				tokens[index].Sequence = (context == 0 && ((band > 0 && planeType > 0) || (band > 1 && planeType == 0))) ? 1 : 0;
				state.cbv[planeType][band][context][token]++;
				context = NextIndexTable[token];
				index++;
				if (position >= end || ++position >= 16)
				{
					break;
				}
			}
			tokenIndex = index;
			sbyte result = (sbyte)((position != (planeType != 0 ? 0 : 1)) ? 1 : 0);
			leftContext = result;
			aboveContext = result;
		}

		/// <summary>
		/// Returns 1 only when every checked buffer's ႥႠ is small. Outside Chroma and Direct modes,
		/// buffers 0–15 need ႥႠ below 2 and buffers 16–24 need 0. In those two modes, buffers 0–23
		/// need 0.
		/// </summary>
		internal static int ComputeMonoFlag(BlockState2 block)
		{
			int result = 1;
			int index = 0;
			int hasSecondOrder = (block.lf[block.lg].Ⴓ.Ⴗ != BandIndex.Chroma && block.lf[block.lg].Ⴓ.Ⴗ != BandIndex.Direct) ? 1 : 0;
			if (hasSecondOrder != 0)
			{
				for (index = 0; index < 16; index++)
				{
					result &= (block.ld[index].ႥႠ < 2) ? 1 : 0;
				}
			}
			// The upper bound 24 + hasSecondOrder adds buffer 24 only when the first loop ran.
			for (; index < 24 + hasSecondOrder; index++)
			{
				result &= (block.ld[index].ႥႠ == 0) ? 1 : 0;
			}
			return result;
		}

		public static void DecodeFrame(ref LzmaDecoder state, BlockState2 block, Segment[] tokens, ref int tokenIndex)
		{
			ChannelMap[] above = (ChannelMap[])block.ll;
			int aboveIndex = block.ln;
			ChannelMap[] left = (ChannelMap[])block.lm;
			int leftIndex = block.Ⴜ;
			// Ⴈ starts at 1 and is rewritten only on the early-return path.
			block.lf[block.lg].Ⴓ.Ⴈ = 1;
			block.lf[block.lg].Ⴓ.ko = (byte)ComputeMonoFlag(block);
			// When the buffers are empty, the ႠႰ setting chooses between clearing them and passing
			// them to ApplyChannelsStub. No tokens are produced by this method on that path.
			if (block.lf[block.lg].Ⴓ.ko != 0)
			{
				state.ႭႭႰ++;
				if (state.bzi.ႠႰ != 0)
				{
					ClearChannelBuffers(block);
				}
				else
				{
					ApplyChannelsStub(state, block, tokens, ref tokenIndex);
				}
				// After an early return, Ⴈ is 1 for Chroma or Direct and 0 otherwise.
				if (block.lf[block.lg].Ⴓ.Ⴗ == BandIndex.Chroma || block.lf[block.lg].Ⴓ.Ⴗ == BandIndex.Direct)
				{
					block.lf[block.lg].Ⴓ.Ⴈ = 1;
				}
				else
				{
					block.lf[block.lg].Ⴓ.Ⴈ = 0;
				}
				return;
			}
			state.ႭႭႼ++;
			// planeType stays 3 for buffers 0–15 unless buffer 24 is tokenized first. Then it
			// becomes 0, so those buffers start at position 1.
			int planeType = 3;
			if (block.lf[block.lg].Ⴓ.Ⴗ != BandIndex.Chroma && block.lf[block.lg].Ⴓ.Ⴗ != BandIndex.Direct)
			{
				// CodecLimits.pc and pb pick which byte of the above and left maps serves as
				// context for each buffer index.
				DecodeSpectrumFirst(block.ld, block.Ⴄ + 24, tokens, ref tokenIndex, 1, block.li, ref above[aboveIndex].Ⴗ[(int)CodecLimits.pc[24]], ref left[leftIndex].Ⴗ[(int)CodecLimits.pb[24]], ref state);
				planeType = 0;
			}
			for (int index = 0; index < 16; index++)
			{
				DecodeSpectrumSecond(block.ld, block.Ⴄ + index, tokens, ref tokenIndex, planeType, block.li, ref above[aboveIndex].Ⴗ[(int)CodecLimits.pc[index]], ref left[leftIndex].Ⴗ[(int)CodecLimits.pb[index]], ref state);
			}
			// Buffers 16–23 are always tokenized as plane 2.
			for (int index = 16; index < 24; index++)
			{
				DecodeSpectrumSecond(block.ld, block.Ⴄ + index, tokens, ref tokenIndex, 2, block.li, ref above[aboveIndex].Ⴗ[(int)CodecLimits.pc[index]], ref left[leftIndex].Ⴗ[(int)CodecLimits.pb[index]], ref state);
			}
		}

		internal static void SkipChannel(ChannelBuffer channel, Segment[] segments, int index, FrameHeader header, ref string first, ref string second, ref LzmaDecoder state)
		{
		}

		internal static void SkipBand(ChannelBuffer channel, Segment[] segments, int index, FrameHeader header, ref string first, ref string second, ref LzmaDecoder state)
		{
		}

		internal static void SkipElement(ChannelBuffer channel, Segment[] segments, int index, FrameHeader header, ref string first, ref string second, ref LzmaDecoder state)
		{
		}

		/// <summary>
		/// Blends CosineTable[index] and CosineTable[255 − index] by the two weights and drops 8
		/// bits. Example: weights {256, 0} return CosineTable[index].
		/// </summary>
		internal static uint ApplyTwiddle(uint[] weights, byte index)
		{
			return ((weights[0] * CosineTable[index] + weights[1] * CosineTable[byte.MaxValue - index]) >> 8);
		}

		/// <summary>
		/// Feeds the low bitCount bits of value, most significant first, to ႠႣ with the probability
		/// at node &gt;&gt; 1, then follows tree to the next node. Example: value 5 with bitCount 3
		/// sends 1, 0, 1.
		/// </summary>
		internal static void DecodeHuffmanBlock(CounterState writer, sbyte[] tree, byte[] probabilities, int probabilityOffset, int value, int bitCount)
		{
			int node = 0;
			do
			{
				int bit = value >> --bitCount & 1;
				ႠႣ(writer, bit, probabilities[probabilityOffset + (node >> 1)]);
				node = tree[node + bit];
			}
			while (bitCount != 0);
		}

		internal static void DecodeBlock(CounterState writer, sbyte[] tree, byte[] probabilities, int probabilityOffset, ElementParams parameters)
		{
			DecodeHuffmanBlock(writer, tree, probabilities, probabilityOffset, parameters.Ⴐ, parameters.Ⴗ);
		}

		/// <summary>
		/// Walks the same path as DecodeHuffmanBlock but only adds up costs. A 0 bit adds
		/// CosineTable[probability] and a 1 bit adds CosineTable[255 − probability]; tree reads are
		/// shifted by treeOffset.
		/// </summary>
		public static int DecodeHuffmanSum(sbyte[] tree, int treeOffset, byte[] probabilities, int probabilityOffset, int value, int bitCount)
		{
			int cost = 0;
			int node = 0;
			do
			{
				int bit = value >> --bitCount & 1;
				byte probability = probabilities[probabilityOffset + (node >> 1)];
				cost += (int)CosineTable[bit != 0 ? byte.MaxValue - probability : probability];
				node = tree[treeOffset + node + bit];
			}
			while (bitCount != 0);
			return cost;
		}

		internal static int DecodeHuffmanSumWithParams(sbyte[] tree, int treeOffset, byte[] probabilities, int probabilityOffset, ElementParams parameters)
		{
			return DecodeHuffmanSum(tree, treeOffset, probabilities, probabilityOffset, parameters.Ⴐ, parameters.Ⴗ);
		}

		/// <summary>
		/// Starts the recursive walk at node 0 with zero accumulated cost.
		/// </summary>
		public static void ReadUnsignedPairs(uint[] costs, int costOffset, byte[] probabilities, int probabilityOffset, sbyte[] tree, int treeOffset)
		{
			ReadUnsignedValues(costs, costOffset, tree, treeOffset, probabilities, probabilityOffset, 0, 0);
		}

		public static void ReadSignedPairs(int[] costs, int costOffset, byte[] probabilities, int probabilityOffset, sbyte[] tree, int treeOffset)
		{
			ReadSignedValues(costs, costOffset, tree, treeOffset, probabilities, probabilityOffset, 0, 0);
		}

		/// <summary>
		/// Visits a node and its odd sibling, since the loop ends when ++node turns even. A
		/// positive tree entry is a child node index, so the walk recurses with the cost so far.
		/// Any other entry is a leaf whose slot in costs is −next.
		/// </summary>
		internal static void ReadUnsignedValues(uint[] costs, int costOffset, sbyte[] tree, int treeOffset, byte[] probabilities, int probabilityOffset, int node, int baseCost)
		{
			int probabilityIndex = probabilityOffset + (node >> 1);
			do
			{
				sbyte next = tree[treeOffset + node];
				// Odd nodes price the complement 255 − probability and even nodes price the
				// probability itself.
				int cost = (int)(baseCost + CosineTable[(node & 1) != 0 ? byte.MaxValue - probabilities[probabilityIndex] : probabilities[probabilityIndex]]);
				if (next > 0)
				{
					ReadUnsignedValues(costs, costOffset, tree, treeOffset, probabilities, probabilityOffset, next, cost);
				}
				else
				{
					costs[costOffset - next] = (uint)cost;
				}
			}
			while ((++node & 1) != 0);
		}

		/// <summary>
		/// Same walk as ReadUnsignedValues, storing costs as int.
		/// </summary>
		internal static void ReadSignedValues(int[] costs, int costOffset, sbyte[] tree, int treeOffset, byte[] probabilities, int probabilityOffset, int node, int baseCost)
		{
			int probabilityIndex = probabilityOffset + (node >> 1);
			do
			{
				sbyte next = tree[treeOffset + node];
				int cost = (int)(baseCost + CosineTable[(node & 1) != 0 ? byte.MaxValue - probabilities[probabilityIndex] : probabilities[probabilityIndex]]);
				if (next > 0)
				{
					ReadSignedValues(costs, costOffset, tree, treeOffset, probabilities, probabilityOffset, next, cost);
				}
				else
				{
					costs[costOffset - next] = cost;
				}
			}
			while ((++node & 1) != 0);
		}

		/// <summary>
		/// Adds the squares of the 256 samples starting at offset, each product taken as int before
		/// the uint cast.
		/// </summary>
		public static uint ComputeEnergy(short[] samples, int offset)
		{
			uint sum = 0u;
			for (int index = 0; index < 256; index++)
			{
				sum += (uint)(samples[offset + index] * samples[offset + index]);
			}
			return sum;
		}

		/// <summary>
		/// Sums the differences and squared differences over a width by height area. Offsets
		/// advance by their own strides per row. Example: one pixel 10 against 7 gives sum 3 and
		/// sumSquares 9.
		/// </summary>
		public static void ComputeErrorMetrics(byte[] source, int sourceOffset, int sourceStride, byte[] reference, int referenceOffset, int referenceStride, int width, int height, ref uint sumSquares, ref int sum)
		{
			// Both outputs are reset because they arrive by ref and are then accumulated.
			sum = 0;
			sumSquares = 0u;
			for (int row = 0; row < height; row++)
			{
				for (int column = 0; column < width; column++)
				{
					int difference = source[sourceOffset + column] - reference[referenceOffset + column];
					sum += difference;
					sumSquares += (uint)(difference * difference);
				}
				sourceOffset += sourceStride;
				referenceOffset += referenceStride;
			}
		}
	}
}
