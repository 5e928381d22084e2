/*
 * Runs a per-macroblock pass that predicts, computes coefficients, optionally refines each block's
 * quantized levels with a two-state trellis search, then reconstructs and renders. DecodeSlice
 * sets the order of these steps. DecodeAllBands walks blocks 0 to 24 and calls DecodeResidual on
 * each one. DecodeResidual reads the quantized, dequantized and original coefficients from the
 * frame and writes back the chosen levels, a new end-of-block position and a nonzero flag into
 * shared above/left context arrays. Later blocks read flags written by earlier ones, so block
 * order matters.
 */
using System;

namespace Support
{
	internal static partial class BlockDecoder2
	{
		public static void ProcessMacroblock(FrameContext2 frame)
		{
			// Only even-indexed blocks 0 through 14 are passed to TransformPair, with a residual
			// pitch of 32.
			for (int index = 0; index < 16; index += 2)
			{
				frame.TransformPair.Invoke(frame.Blocks[index].Residual, 0, frame.Blocks[index].Coefficients, 0, 32);
			}
			// Every mode other than Value9 also runs CopyToShortBuffer and then the second-order
			// transform on block 24, with a pitch of 8.
			if (frame.Macroblock.ModeInfo[frame.Macroblock.ModeIndex].Info.Mode != ElevenModes.Value9)
			{
				CopyToShortBuffer(frame);
				frame.TransformSecondOrder.Invoke(frame.Blocks[24].Residual, 0, frame.Blocks[24].Coefficients, 0, 8);
			}
		}

		/// <summary>
		/// Trellis over one block, walking from endOfBlock back toward first. Each nonzero position
		/// gets two nodes: state 0 keeps the level, and state 1 may cut its magnitude by one. Each
		/// node holds accumulated rate (Left), squared error (Right), the next position (Gain), its
		/// token and its level (Flags). A path costs ((rate*rdMultiplier+128)&gt;&gt;8) plus
		/// rdDivisor*error. The cheapest start is then followed forward to rewrite the levels,
		/// EndOfBlock and the context flags.
		/// </summary>
		public static void DecodeResidual(FrameContext2 frame, int blockIndex, int planeType, sbyte[] aboveContext, int aboveIndex, sbyte[] leftContext, int leftIndex, ConnectionState state)
		{
			ChannelInfo[,] nodes = new ChannelInfo[17, 2];
			uint[] bestMask = new uint[2];
			int sign = 0;
			int errorMultiplier = FlagTable[planeType];
			BlockInfo block = frame.Blocks[blockIndex];
			CharTables data = frame.Macroblock.BlockData[blockIndex];
			short[] dequant = data.Dequant;
			short[] coefficients = block.Coefficients;
			short[] quantized = data.Quantized;
			short[] dequantized = data.Dequantized;
			// Plane type 0 sets first to 1, so position 0 is never visited or changed.
			int first = (planeType == 0) ? 1 : 0;
			int endOfBlock = data.EndOfBlock;
			// Rate is scaled by four times the per-plane FlagTable entry before the >>8 in each
			// cost.
			int rdMultiplier = (frame.RdMultiplier << 2) * errorMultiplier;
			int rdDivisor = frame.RdDivisor;
			bestMask[0] = bestMask[1] = 0u;

			// The sentinel end node has zero rate and error, EndToken and Gain 16; both states
			// start identical.
			nodes[endOfBlock, 0].Left = 0;
			nodes[endOfBlock, 0].Right = 0;
			nodes[endOfBlock, 0].Gain = 16;
			nodes[endOfBlock, 0].Token = (sbyte)BoxFlags.EndToken;
			nodes[endOfBlock, 0].Flags = 0;
			nodes[endOfBlock, 1] = nodes[endOfBlock, 0];

			int next = endOfBlock;
			int position = endOfBlock;
			int band;
			int context;
			int rate0;
			int rate1;
			int error0;
			int error1;
			int cost0;
			int cost1;
			int best;
			int tokenA;
			int tokenB;
			// Post-decrement: the body sees endOfBlock-1 down to first, and position ends at
			// first-1, which the start step relies on through position+1.
			while (position-- > first)
			{
				int rc = BandIndexMap[position];
				int level = quantized[rc];
				if (level != 0)
				{
					int shortcut = 0;
					error0 = nodes[next, 0].Right;
					error1 = nodes[next, 1].Right;
					rate0 = nodes[next, 0].Left;
					rate1 = nodes[next, 1].Left;
					tokenA = NodeBuffer[level].MinValue;
					// At next 16 there is no successor token to price; otherwise the successor's
					// token is costed in the band of position+1, under the context of this
					// position's token.
					if (next < 16)
					{
						band = ShortTableA[position + 1];
						context = ScaleOffsets[tokenA];
						rate0 += (int)frame.TokenCosts[planeType][band][context][nodes[next, 0].Token];
						rate1 += (int)frame.TokenCosts[planeType][band][context][nodes[next, 1].Token];
					}
					cost0 = (128 + rate0 * rdMultiplier >> 8) + rdDivisor * error0;
					cost1 = (128 + rate1 * rdMultiplier >> 8) + rdDivisor * error1;
					// Ties fall back to the low 8 bits of the rate term; state 1 wins only when
					// strictly cheaper.
					if (cost0 == cost1)
					{
						cost0 = 128 + rate0 * rdMultiplier & 255;
						cost1 = 128 + rate1 * rdMultiplier & 255;
					}
					best = (cost1 < cost0) ? 1 : 0;
					int baseBits = OffsetBuffer[level];
					int delta = dequantized[rc] - coefficients[rc];
					int squared = delta * delta;
					nodes[position, 0].Left = baseBits + (best != 0 ? rate1 : rate0);
					nodes[position, 0].Right = squared + (best != 0 ? error1 : error0);
					nodes[position, 0].Gain = (sbyte)next;
					nodes[position, 0].Token = (sbyte)tokenA;
					nodes[position, 0].Flags = (short)level;
					// The bit at this position records which successor state node 0 chose; the
					// forward walk reads it back.
					bestMask[0] |= (uint)(best << position);

					rate0 = nodes[next, 0].Left;
					rate1 = nodes[next, 1].Left;
					// State 1 lowers the level only when both magnitude tests against the original
					// coefficient pass; otherwise it keeps state 0's level.
					if (BandTable.Magnitude(level, 'ű', 'Ő') * dequant[rc] > SampleHelper.ComputeDelta(coefficients[rc], 603, 620) && BandTable.Magnitude(level, 'ŭ', 'Ō') * dequant[rc] < SampleHelper.ComputeDelta(coefficients[rc], 144, 167) + dequant[rc])
					{
						shortcut = 1;
					}
					else
					{
						shortcut = 0;
					}
					if (shortcut != 0)
					{
						// sign is -1 for negative levels and 0 otherwise, so level -= 2*sign+1
						// moves one step toward zero: 3 becomes 2 and -3 becomes -2.
						sign = (level < 0) ? -1 : 0;
						level -= 2 * sign + 1;
					}
					if (level == 0)
					{
						// A level cut to zero takes EndToken when the successor ends the block,
						// else ZeroToken; with EndToken no successor cost is added below.
						tokenA = (nodes[next, 0].Token == BoxFlags.EndToken) ? BoxFlags.EndToken : BoxFlags.ZeroToken;
						tokenB = (nodes[next, 1].Token == BoxFlags.EndToken) ? BoxFlags.EndToken : BoxFlags.ZeroToken;
					}
					else
					{
						tokenA = tokenB = NodeBuffer[level].MinValue;
					}
					if (next < 16)
					{
						band = ShortTableA[position + 1];
						if (tokenA != BoxFlags.EndToken)
						{
							context = ScaleOffsets[tokenA];
							rate0 += (int)frame.TokenCosts[planeType][band][context][nodes[next, 0].Token];
						}
						if (tokenB != BoxFlags.EndToken)
						{
							context = ScaleOffsets[tokenB];
							rate1 += (int)frame.TokenCosts[planeType][band][context][nodes[next, 1].Token];
						}
					}
					cost0 = (128 + rate0 * rdMultiplier >> 8) + rdDivisor * error0;
					cost1 = (128 + rate1 * rdMultiplier >> 8) + rdDivisor * error1;
					if (cost0 == cost1)
					{
						cost0 = 128 + rate0 * rdMultiplier & 255;
						cost1 = 128 + rate1 * rdMultiplier & 255;
					}
					best = (cost1 < cost0) ? 1 : 0;
					baseBits = OffsetBuffer[level];
					if (shortcut != 0)
					{
						// (dequant+sign)^sign is dequant for sign 0 and -dequant for sign -1. For
						// example, coefficient 28 with dequant 10 and level 3 gives delta 2, and
						// level 2 gives -8, which squares to 64.
						delta -= (dequant[rc] + sign) ^ sign;
						squared = delta * delta;
					}
					nodes[position, 1].Left = baseBits + (best != 0 ? rate1 : rate0);
					nodes[position, 1].Right = squared + (best != 0 ? error1 : error0);
					nodes[position, 1].Gain = (sbyte)next;
					nodes[position, 1].Token = (sbyte)(best != 0 ? tokenB : tokenA);
					nodes[position, 1].Flags = (short)level;
					bestMask[1] |= (uint)(best << position);
					// next advances only at nonzero positions, because zero positions are folded
					// into the following node.
					next = position;
				}
				else
				{
					// A zero adds its zero-token cost (context 0, band of position+1) to the
					// successor's rate and relabels it ZeroToken, unless the successor's token is
					// EndToken.
					band = ShortTableA[position + 1];
					tokenA = nodes[next, 0].Token;
					tokenB = nodes[next, 1].Token;
					if (tokenA != BoxFlags.EndToken)
					{
						nodes[next, 0].Left += (int)frame.TokenCosts[planeType][band][0][tokenA];
						nodes[next, 0].Token = (sbyte)BoxFlags.ZeroToken;
					}
					if (tokenB != BoxFlags.EndToken)
					{
						nodes[next, 1].Left += (int)frame.TokenCosts[planeType][band][0][tokenB];
						nodes[next, 1].Token = (sbyte)BoxFlags.ZeroToken;
					}
				}
			}

			band = ShortTableA[position + 1];
			// The start is priced with the sum of the above and left flags as context, in the band
			// at first.
			context = aboveContext[aboveIndex] + leftContext[leftIndex];
			rate0 = nodes[next, 0].Left;
			rate1 = nodes[next, 1].Left;
			error0 = nodes[next, 0].Right;
			error1 = nodes[next, 1].Right;
			tokenA = nodes[next, 0].Token;
			tokenB = nodes[next, 1].Token;
			rate0 += (int)frame.TokenCosts[planeType][band][context][tokenA];
			rate1 += (int)frame.TokenCosts[planeType][band][context][tokenB];
			cost0 = (128 + rate0 * rdMultiplier >> 8) + rdDivisor * error0;
			cost1 = (128 + rate1 * rdMultiplier >> 8) + rdDivisor * error1;
			if (cost0 == cost1)
			{
				cost0 = 128 + rate0 * rdMultiplier & 255;
				cost1 = 128 + rate1 * rdMultiplier & 255;
			}
			best = (cost1 < cost0) ? 1 : 0;

			// Starting at first-1 makes a block with no surviving level end with EndOfBlock equal
			// to first.
			int finalEndOfBlock = first - 1;
			// Follows Gain from the start node up to the original endOfBlock; each node's bestMask
			// bit picks the state used at the next node.
			for (position = next; position < endOfBlock; position = next)
			{
				int level = nodes[position, best].Flags;
				if (level != 0)
				{
					finalEndOfBlock = position;
				}
				int rc = BandIndexMap[position];
				quantized[rc] = (short)level;
				dequantized[rc] = (short)(level * dequant[rc]);
				next = nodes[position, best].Gain;
				best = (int)((bestMask[best] >> position) & 1u);
			}
			finalEndOfBlock++;
			data.EndOfBlock = finalEndOfBlock;
			// The flag is 0 only when EndOfBlock equals first (1 for plane type 0, else 0), so
			// neighbouring blocks see whether any level survived.
			sbyte hasCoefficients = (sbyte)((data.EndOfBlock == (planeType != 0 ? 0 : 1)) ? 0 : 1);
			leftContext[leftIndex] = hasCoefficients;
			aboveContext[aboveIndex] = hasCoefficients;
		}

		public static void DecodeAllBands(FrameContext2 frame, ConnectionState state)
		{
			// The above and left contexts are loaded into BitOps, and their Values arrays receive
			// each block's flag.
			BitOps stdCore = new BitOps();
			BitOps topCore = new BitOps();
			stdCore.Load(frame.Macroblock.AboveContexts[frame.Macroblock.AboveIndex]);
			topCore.Load(frame.Macroblock.LeftContexts[frame.Macroblock.LeftIndex]);
			sbyte[] base1 = (sbyte[])stdCore.Values;
			sbyte[] base2 = (sbyte[])topCore.Values;
			int hasSecondOrder;
			// Outside Value4 and Value9, block 24 is also optimized, and the first 16 blocks use
			// plane type 0, which skips position 0.
			if (frame.Macroblock.ModeInfo[frame.Macroblock.ModeIndex].Info.Mode != ElevenModes.Value4 && frame.Macroblock.ModeInfo[frame.Macroblock.ModeIndex].Info.Mode != ElevenModes.Value9)
			{
				hasSecondOrder = 1;
			}
			else
			{
				hasSecondOrder = 0;
			}
			int blockType;
			if (hasSecondOrder != 0)
			{
				blockType = 0;
			}
			else
			{
				blockType = 3;
			}
			int intIndex = 0;
			// Index order matters, because each call writes the above/left flags that later blocks
			// read at shared offsets.
			while (intIndex < 16)
			{
				DecodeResidual(frame, intIndex, blockType, base1, (int)BoxFlags.AboveOffsets[intIndex], base2, (int)BoxFlags.LeftOffsets[intIndex], state);
				intIndex++;
			}
			for (intIndex = 16; intIndex < 20; intIndex++)
			{
				DecodeResidual(frame, intIndex, BoxFlags.PlaneTypes[intIndex], base1, (int)BoxFlags.AboveOffsets[intIndex], base2, (int)BoxFlags.LeftOffsets[intIndex], state);
			}
			for (intIndex = 20; intIndex < 24; intIndex++)
			{
				DecodeResidual(frame, intIndex, BoxFlags.PlaneTypes[intIndex], base1, (int)BoxFlags.AboveOffsets[intIndex], base2, (int)BoxFlags.LeftOffsets[intIndex], state);
			}
			if (hasSecondOrder != 0)
			{
				intIndex = 24;
				DecodeResidual(frame, intIndex, BoxFlags.PlaneTypes[intIndex], base1, (int)BoxFlags.AboveOffsets[intIndex], base2, (int)BoxFlags.LeftOffsets[intIndex], state);
			}
		}

		public static void DecodeSlice(ConnectionState state, FrameContext2 frame)
		{
			BlockMath.Predict(frame.Macroblock);
			NotifyBlockDecoded(state, frame);
			EmitCoefficients(frame);
			NotifyChannels(frame);
			// The trellis runs when OptimizeMode is 2, or when it is nonzero with RdDivisor above
			// 1; for example, mode 1 with RdDivisor 1 skips it. It comes before Reconstruct so the
			// rewritten levels are already in place.
			if (frame.OptimizeMode == 2 || (frame.OptimizeMode != 0 && frame.RdDivisor > 1))
			{
				DecodeAllBands(frame, state);
			}
			BlockMath.Reconstruct(state.Buffers.Destination, frame.Macroblock);
			state.Buffers.Renderer.Render.Invoke(state.Buffers.Renderer, frame.Macroblock);
		}
	}
}
