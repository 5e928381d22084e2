/*
 * Refines the quantized residual levels of a macroblock by a rate-distortion search and drives
 * per-macroblock processing. ProcessMacroblock resets, predicts, transforms and notifies, then,
 * depending on OptimizeMode and RdDivisor, calls DecodeMacroblockResiduals. That method runs
 * DecodeResidualBlock on up to 25 blocks in a fixed order. Each call rewrites a block's Levels,
 * Dequantized and EndOfBlock in place and stores a has-coefficients flag into shared above and
 * left context arrays, which later calls read as their starting context. CopyBlockSamples
 * separately transforms residuals into coefficients and, except in the Flush stage, builds and
 * transforms the DC block.
 */
using System;

namespace Codec
{
    static partial class BlockCoder
    {
        /// <summary>
        /// The loop passes only even blocks with a count of 32, then, unless the stage is Flush,
        /// gathers the DC block and transforms block 24 with a count of 8.
        /// </summary>
        public static void CopyBlockSamples(BlockState state)
        {
            for (int block = 0; block < 16; block += 2)
            {
                state.TransformPair(state.Blocks[block].Residual, 0, state.Blocks[block].Coefficients, 0, 32);
            }
            if (state.Macroblock.ModeInfos[state.Macroblock.CurrentMode].Header.Stage == Stage2.Flush)
            {
                return;
            }
            BuildDcBlock(state);
            state.TransformDc(state.Blocks[24].Residual, 0, state.Blocks[24].Coefficients, 0, 8);
        }

        /// <summary>
        /// Searches backward over scan positions from EndOfBlock down to first, keeping two
        /// candidates per nonzero position: slot 0 keeps the level, slot 1 may lower its magnitude
        /// by one. Each candidate stores rate, squared error, token and a link to the next nonzero
        /// position, choosing whichever successor candidate costs less. The cheapest path is then
        /// followed forward and written back.
        /// </summary>
        public static void DecodeResidualBlock(BlockState state, int block, int type, sbyte[] aboveContext, int aboveIndex, sbyte[] leftContext, int leftIndex, ResidualContext context)
        {
            BlockContext source = state.Blocks[block];
            BlockSize quantized = state.Macroblock.QuantizedBlocks[block];
            short[] dequant = quantized.Dequant;
            short[] coefficients = source.Coefficients;
            short[] levels = quantized.Levels;
            short[] dequantized = quantized.Dequantized;
            // Rows 0 to 15 are nodes for scan positions and row 16 is reachable only as the end
            // position, so a Next of 16 means no later nonzero position.
            MacroblockInfo[,] tokens = new MacroblockInfo[17, 2];
            // Bit i of bestMask[k] records which successor candidate, 0 or 1, candidate k at
            // position i chose; the forward trace reads these bits.
            uint[] bestMask = new uint[] { 0, 0 };
            int planeWeight = BlockOffsets[type];
            // Type 0 starts at position 1, leaving position 0 untouched; every other type starts
            // at 0.
            int first = type == 0 ? 1 : 0;
            int endOfBlock = quantized.EndOfBlock;
            // For example, RdMultiplier 10 and a plane weight of 2 give (10 << 2) * 2 = 80.
            int rdMultiplier = (state.RdMultiplier << 2) * planeWeight;
            int rdDivisor = state.RdDivisor;

            // The node at the original end of block is the terminal: no rate, no error, an
            // end-of-block token and a link to 16, with both candidates equal.
            tokens[endOfBlock, 0].Rate = 0;
            tokens[endOfBlock, 0].Error = 0;
            tokens[endOfBlock, 0].Next = 16;
            tokens[endOfBlock, 0].Token = (sbyte)BitFlags.EndOfBlockToken;
            tokens[endOfBlock, 0].Level = 0;
            tokens[endOfBlock, 1] = tokens[endOfBlock, 0];

            int next = endOfBlock;
            int index = endOfBlock;
            int rate0, rate1, error0, error1, cost0, cost1, best, band, token0, token1;
            // Because index is decremented in the test, the body sees endOfBlock-1 down to first,
            // and index is left at first-1.
            while (index-- > first)
            {
                int position = BlockIndexMap[index];
                int level = levels[position];
                if (level != 0)
                {
                    error0 = tokens[next, 0].Error;
                    error1 = tokens[next, 1].Error;
                    rate0 = tokens[next, 0].Rate;
                    rate1 = tokens[next, 1].Rate;
                    token0 = ActiveSlots[level].Token;
                    // The transition cost to the successor's token applies only when a successor
                    // exists; with next at 16 only the level's own bits count.
                    if (next < 16)
                    {
                        band = ContextShifts[index + 1];
                        int previous = ContextMap[token0];
                        rate0 += (int)state.TokenCosts[type][band][previous][tokens[next, 0].Token];
                        rate1 += (int)state.TokenCosts[type][band][previous][tokens[next, 1].Token];
                    }
                    // With rdMultiplier 80 and rate 300, (128 + 24000) >> 8 = 94; an error of 5
                    // with RdDivisor 2 adds 10, giving 104.
                    cost0 = ((128 + rate0 * rdMultiplier) >> 8) + rdDivisor * error0;
                    cost1 = ((128 + rate1 * rdMultiplier) >> 8) + rdDivisor * error1;
                    // On a tie the low eight bits of the rate term decide, so the smaller
                    // remainder wins; if those also tie, candidate 0 is kept.
                    if (cost0 == cost1)
                    {
                        cost0 = (128 + rate0 * rdMultiplier) & 255;
                        cost1 = (128 + rate1 * rdMultiplier) & 255;
                    }
                    best = cost1 < cost0 ? 1 : 0;
                    int baseBits = ActiveScores[level];
                    int difference = dequantized[position] - coefficients[position];
                    int squared = difference * difference;
                    // ActiveScores supplies the bits for the level itself; this position's error
                    // is the squared gap between its dequantized value and the original
                    // coefficient.
                    tokens[index, 0].Rate = baseBits + (best != 0 ? rate1 : rate0);
                    tokens[index, 0].Error = squared + (best != 0 ? error1 : error0);
                    tokens[index, 0].Next = (sbyte)next;
                    tokens[index, 0].Token = (sbyte)token0;
                    tokens[index, 0].Level = (short)level;
                    bestMask[0] |= (uint)(best << index);

                    rate0 = tokens[next, 0].Rate;
                    rate1 = tokens[next, 1].Rate;
                    // Lowering is tried only when the reconstructed magnitude overshoots the
                    // original by less than one step. For example, with level 3, step 10 and
                    // coefficient 25, 30 lies between 25 and 35, so the level becomes 2.
                    int scaled = Math.Abs(level) * dequant[position];
                    int original = Math.Abs(coefficients[position]);
                    bool shortcut = scaled > original && scaled < original + dequant[position];
                    int sign = 0;
                    if (shortcut)
                    {
                        // sign is -1 for negative levels and 0 otherwise, so subtracting 2*sign+1
                        // takes 1 from positive levels and adds 1 to negative ones.
                        sign = level < 0 ? -1 : 0;
                        level -= 2 * sign + 1;
                    }
                    // A level lowered to zero becomes end-of-block when its successor is
                    // end-of-block, and a zero token otherwise.
                    if (level == 0)
                    {
                        token0 = tokens[next, 0].Token == BitFlags.EndOfBlockToken ? BitFlags.EndOfBlockToken : BitFlags.ZeroToken;
                        token1 = tokens[next, 1].Token == BitFlags.EndOfBlockToken ? BitFlags.EndOfBlockToken : BitFlags.ZeroToken;
                    }
                    else
                    {
                        token0 = ActiveSlots[level].Token;
                        token1 = token0;
                    }
                    if (next < 16)
                    {
                        band = ContextShifts[index + 1];
                        // An end-of-block token adds no transition cost here.
                        if (token0 != BitFlags.EndOfBlockToken)
                        {
                            rate0 += (int)state.TokenCosts[type][band][ContextMap[token0]][tokens[next, 0].Token];
                        }
                        if (token1 != BitFlags.EndOfBlockToken)
                        {
                            rate1 += (int)state.TokenCosts[type][band][ContextMap[token1]][tokens[next, 1].Token];
                        }
                    }
                    cost0 = ((128 + rate0 * rdMultiplier) >> 8) + rdDivisor * error0;
                    cost1 = ((128 + rate1 * rdMultiplier) >> 8) + rdDivisor * error1;
                    if (cost0 == cost1)
                    {
                        cost0 = (128 + rate0 * rdMultiplier) & 255;
                        cost1 = (128 + rate1 * rdMultiplier) & 255;
                    }
                    best = cost1 < cost0 ? 1 : 0;
                    baseBits = ActiveScores[level];
                    if (shortcut)
                    {
                        // (step+sign)^sign is step when sign is 0 and -step when sign is -1, so
                        // the error tracks the dequantized value moving one step toward zero.
                        difference -= (dequant[position] + sign) ^ sign;
                    }
                    squared = difference * difference;
                    tokens[index, 1].Rate = baseBits + (best != 0 ? rate1 : rate0);
                    tokens[index, 1].Error = squared + (best != 0 ? error1 : error0);
                    tokens[index, 1].Next = (sbyte)next;
                    // Slot 1's token depends on which successor was chosen, because a lowered zero
                    // becomes end-of-block or zero according to what follows.
                    tokens[index, 1].Token = (sbyte)(best != 0 ? token1 : token0);
                    tokens[index, 1].Level = (short)level;
                    bestMask[1] |= (uint)(best << index);
                    // Only nonzero positions become nodes; zeros between them are folded into the
                    // following node.
                    next = index;
                }
                else
                {
                    // A zero position charges the following node for its token after a zero, using
                    // context 0, and marks that token as a zero token, so a run of zeros
                    // accumulates on one node. An end-of-block successor is left as it is.
                    band = ContextShifts[index + 1];
                    token0 = tokens[next, 0].Token;
                    token1 = tokens[next, 1].Token;
                    if (token0 != BitFlags.EndOfBlockToken)
                    {
                        tokens[next, 0].Rate += (int)state.TokenCosts[type][band][0][token0];
                        tokens[next, 0].Token = (sbyte)BitFlags.ZeroToken;
                    }
                    if (token1 != BitFlags.EndOfBlockToken)
                    {
                        tokens[next, 1].Rate += (int)state.TokenCosts[type][band][0][token1];
                        tokens[next, 1].Token = (sbyte)BitFlags.ZeroToken;
                    }
                }
            }

            // With index at first-1 this is the band for position first. The starting context is
            // the sum of the above and left flags, from 0 to 2.
            band = ContextShifts[index + 1];
            int initialContext = aboveContext[aboveIndex] + leftContext[leftIndex];
            rate0 = tokens[next, 0].Rate;
            rate1 = tokens[next, 1].Rate;
            error0 = tokens[next, 0].Error;
            error1 = tokens[next, 1].Error;
            token0 = tokens[next, 0].Token;
            token1 = tokens[next, 1].Token;
            rate0 += (int)state.TokenCosts[type][band][initialContext][token0];
            rate1 += (int)state.TokenCosts[type][band][initialContext][token1];
            cost0 = ((128 + rate0 * rdMultiplier) >> 8) + rdDivisor * error0;
            cost1 = ((128 + rate1 * rdMultiplier) >> 8) + rdDivisor * error1;
            if (cost0 == cost1)
            {
                cost0 = (128 + rate0 * rdMultiplier) & 255;
                cost1 = (128 + rate1 * rdMultiplier) & 255;
            }
            best = cost1 < cost0 ? 1 : 0;

            // Starting at first-1 means a block that keeps no nonzero level ends with EndOfBlock
            // equal to first.
            int finalEnd = first - 1;
            index = next;
            // Follows Next links from the first node, writing each chosen level and its
            // dequantized value. It then reads the mask bit that selects the successor's
            // candidate.
            while (index < endOfBlock)
            {
                int level = tokens[index, best].Level;
                if (level != 0)
                {
                    finalEnd = index;
                }
                int position = BlockIndexMap[index];
                // Positions skipped by the links had level zero and are not rewritten here.
                levels[position] = (short)level;
                dequantized[position] = (short)(level * dequant[position]);
                next = tokens[index, best].Next;
                best = (int)(bestMask[best] >> index) & 1;
                index = next;
            }
            finalEnd++;
            quantized.EndOfBlock = finalEnd;

            // The flag is 0 when EndOfBlock equals first, meaning no coefficient was kept, and 1
            // otherwise. It is written to both slots so later blocks sharing them start from it.
            sbyte hasCoefficients = (sbyte)(quantized.EndOfBlock == (type != 0 ? 0 : 1) ? 0 : 1);
            leftContext[leftIndex] = hasCoefficients;
            aboveContext[aboveIndex] = hasCoefficients;
        }

        /// <summary>
        /// Blocks run in a fixed order: luma 0 to 15, then 16 to 19, then 20 to 23, then block 24
        /// when present. Each call updates the above and left flags, so this order decides every
        /// block's starting context.
        /// </summary>
        public static void DecodeMacroblockResiduals(BlockState state, ResidualContext context)
        {
            int block;
            Bitstream aboveStream = new Bitstream(), leftStream = new Bitstream();
            aboveStream.Load(state.Macroblock.AboveContexts[state.Macroblock.AboveSlot]);
            leftStream.Load(state.Macroblock.LeftContexts[state.Macroblock.LeftSlot]);
            sbyte[] above = (sbyte[])aboveStream.Buffer, left = (sbyte[])leftStream.Buffer;
            Stage2 stage = state.Macroblock.ModeInfos[state.Macroblock.CurrentMode].Header.Stage;
            // Encode and Flush have no separate DC block, so luma uses type 3 and includes
            // position 0. In other stages type 0 skips position 0 and block 24 is searched.
            int hasDc = (stage == Stage2.Encode || stage == Stage2.Flush) ? 0 : 1;
            int lumaType = hasDc != 0 ? 0 : 3;
            for (block = 0; block < 16; block++)
                DecodeResidualBlock(state, block, lumaType, above,
                    BitFlags.AboveIndex[block], left, BitFlags.LeftIndex[block], context);
            for (block = 16; block < 20; block++)
                DecodeResidualBlock(state, block, BitFlags.BlockType[block], above,
                    BitFlags.AboveIndex[block], left, BitFlags.LeftIndex[block], context);
            for (block = 20; block < 24; block++)
                DecodeResidualBlock(state, block, BitFlags.BlockType[block], above,
                    BitFlags.AboveIndex[block], left, BitFlags.LeftIndex[block], context);
            if (hasDc != 0)
            {
                block = 24;
                DecodeResidualBlock(state, block, BitFlags.BlockType[block], above,
                    BitFlags.AboveIndex[block], left, BitFlags.LeftIndex[block], context);
            }
        }

        /// <summary>
        /// The macroblock is reset, predicted and transformed before the optional search. The
        /// listener receives it only after it has been copied to LastMacroblock.
        /// </summary>
        public static void ProcessMacroblock(ResidualContext context, BlockState state)
        {
            ArrayHelpers.Reset(state.Macroblock);
            PredictMacroblock(context, state);
            TransformMacroblock(state);
            NotifyBands(state);
            // The search always runs when OptimizeMode is 2; other nonzero modes run it only when
            // RdDivisor exceeds 1.
            if (state.OptimizeMode == 2 || (state.OptimizeMode != 0 && state.RdDivisor > 1))
            {
                DecodeMacroblockResiduals(state, context);
            }
            ArrayHelpers.CopyMacroblock(context.Target.LastMacroblock, state.Macroblock);
            context.Target.Listener.MacroblockDone.Invoke(context.Target.Listener, state.Macroblock);
        }
    }
}
