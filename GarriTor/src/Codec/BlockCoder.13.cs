/*
 * Holds block-level routines that each run a step-variable state machine: a loop over a switch
 * whose cases set the next step, some as literals and some computed from shared static arrays.
 * DecodeBlock refines an integer setting on the block held in encoder.cau with a shrinking-step
 * search. It scores each candidate with SumBlockDifference and uses a cost-derived penalty that
 * favours smaller values. InitializeFilters seeds that same setting, cau.ႭႠ, which DecodeBlock
 * starts from and writes back. MultiplyCoefficients turns 16 coefficients into signed levels and
 * weighted values, and CopyStateOut and CopyStateIn move one set of encoder fields to and from the
 * SavedState in state.ccm.
 */
using System;
using GarriTor.Helpers.Language;
using GarriTor.Timing;
using GarriTor.MP4Toolkit;
using GarriTor.Encoder;
using GarriTor.Rtp;
using GarriTor.Decoder;
using GarriTor.Container.Compression.Libs.zlib;

namespace Codec
{
	internal static partial class BlockCoder
	{
		/// <summary>
		/// Starts from block.ႭႠ clamped to [lowerLimit, upperLimit] and tries current−stepSize and
		/// current+stepSize, scoring each with SumBlockDifference against bestCost. A winner
		/// becomes the new current (cases 13/48), case 14 halves stepSize, and the search ends
		/// through case 28 once stepSize is no longer positive.
		/// </summary>
		public static void DecodeBlock(DecoderContext context, EncoderState encoder)
		{
			BlockInfo block = null;
			int bestCost = 0;
			int cost = 0;
			int lowerLimit = 0;
			int upperLimit = 0;
			int stepSize = 0;
			int upper = 0;
			int current = 0;
			int lower = 0;
			int best = 0;
			int direction = 0;
			int penalty = 0;
			int step;

			// Several transitions take their next step from entries of these shared static arrays
			// rather than a literal, so those paths depend on the arrays' contents.
			byte[] languageTable = LanguageCode.ႥႰ;
			byte[] timerTable = StopWatch.ႥႥ;
			byte[] scanTable = ScanTables.ႨႤ;
			char[] lookupTable = CharLookup.Table;
			char[] rtpTable = RTP2190.ႨႼ;
			byte[] soundTable = QtSoundDescriptionV1.ႭႷ;
			byte[] bufferTable = Buffers.ႨႭ;
			byte[] scratch = Region.ScratchBuffer;
			byte[] fragmentTable = MovieFragmentRandomAccessBox.ႰႥ;
			byte[] aacTable = AacAccessUnitTool.ႰႳ;
			// No case 11 exists, so the first pass runs the default case.
			step = 11;
			while (true)
			{
				switch (step)
				{
					case 30:
						// Resets the window and direction; current restarts from the block's
						// stored value.
						upper = 0;
						current = block.ႭႠ;
						lower = 0;
						direction = 0;
						step = 2;
						break;
					case 2:
						penalty = 0;
						// sz here and sy after every cost evaluation take the same two objects in
						// reversed order.
						DecoderContext.sz(block.Ⴈ, encoder.cbp);
						// ႣႤ is 0 when block.qa is 0, otherwise encoder.cax.ru; it is copied into
						// ႭႼ before each of the three cost evaluations.
						step = block.qa != 0 ? 12 : 3;
						break;
					case 3:
						block.ႣႤ = 0;
						step = 46;
						break;
					case 12:
						block.ႣႤ = encoder.cax.ru;
						step = timerTable[131] - 86;
						break;
					case 46:
						// Both bounds come from block.ႷႼ and stay fixed for the whole search.
						lowerLimit = GetRefIndexLimit(ref encoder, block.ႷႼ);
						upperLimit = GetChromaLimit(ref encoder, block.ႷႼ);
						step = 37;
						break;
					case 37:
						current = block.ႭႠ;
						// Cases 37, 21, 17 and 23 clamp current: case 23 raises it to lowerLimit,
						// case 17 lowers it to upperLimit.
						step = current >= lowerLimit ? 21 : scanTable[121] + 15;
						break;
					case 23:
						current = lowerLimit;
						step = 36;
						break;
					case 38:
						step = 36;
						break;
					case 21:
						step = current <= upperLimit ? 36 : 17;
						break;
					case 17:
						current = upperLimit;
						step = lookupTable[179] - 27423;
						break;
					case 36:
						step = current < 16 ? 20 : languageTable[68] - 137;
						break;
					case 16:
					case 20:
						// Values below 16 arrive at case 20 and get a fixed stepSize of 4; case 16
						// uses a quarter of current, e.g. 40 gives 10.
						stepSize = step == 16 ? current / 4 : 4;
						CopyMotionVectors(ref encoder, current);
						ArrayHelpers.Ⴀ(block, encoder.cat.Ⴅ, current, 0);
						step = 15;
						break;
					case 15:
						block.pz = block.qa;
						block.qh = block.qi;
						step = 26;
						break;
					case 26:
						block.ႭႼ = block.ႣႤ;
						// The starting point's cost seeds bestCost before any neighbour is tried.
						bestCost = SumBlockDifference(context, block.Ⴈ, encoder.cft.Ⴗ);
						step = rtpTable[50] - 39381;
						break;
					case 18:
						best = current;
						DecoderContext.sy(encoder.cbp, block.Ⴈ);
						step = soundTable[161] + 5;
						break;
					case 44:
						// For current 40, bestCost 10240 and stepSize 10, the shift is 15−5=10, so
						// penalty is (10240>>10)×10 = 100.
						penalty = (bestCost >> (15 - current / 8)) * stepSize;
						step = scanTable[148] - 103;
						break;
					case 27:
						// cfr is unsigned; from 20 upward the penalty stays whole, below 20 case
						// 29 scales it by cfr/20.
						step = encoder.cfr >= 20u ? 43 : 29;
						break;
					case 29:
						// Multiplying in long keeps penalty×cfr from overflowing int before the
						// division; penalty 100 with cfr 5 becomes 25.
						penalty = (int)(penalty * (long)encoder.cfr / 20L);
						step = 43;
						break;
					case 43:
						// upper is current+stepSize clamped to upperLimit, and cases 41/47 do the
						// same for lower against lowerLimit: current 6, stepSize 4, limits 0..8
						// give upper 8, lower 2.
						step = current + stepSize > upperLimit ? 7 : 25;
						break;
					case 1:
					case 7:
					case 25:
						upper = step == 25 ? current + stepSize : upperLimit;
						step = current - stepSize < lowerLimit ? 41 : 47;
						break;
					case 41:
					case 47:
						lower = step == 47 ? current - stepSize : lowerLimit;
						// A positive direction takes its next step from bufferTable instead of
						// case 39.
						step = direction > 0 ? bufferTable[44] : 39;
						break;
					case 39:
						step = lower == current ? scratch[43] - 3 : scratch[250] - scratch[150];
						break;
					case 24:
						CopyMotionVectors(ref encoder, lower);
						ArrayHelpers.Ⴀ(block, encoder.cat.Ⴅ, lower, 0);
						step = 34;
						break;
					case 34:
						block.pz = block.qa;
						block.qh = block.qi;
						step = 19;
						break;
					case 19:
						block.ႭႼ = block.ႣႤ;
						cost = SumBlockDifference(context, block.Ⴈ, encoder.cft.Ⴗ);
						step = 49;
						break;
					case 49:
						DecoderContext.sy(encoder.cbp, block.Ⴈ);
						// A lower candidate is rejected unless cost−penalty is below bestCost,
						// while an upper one (case 0) must be below bestCost−penalty: with
						// bestCost 500 and penalty 20, lower passes here under 520 but upper needs
						// under 480.
						step = cost - penalty >= bestCost ? 9 : 32;
						break;
					case 32:
						// Passing the test above does not mean cost beat bestCost; case 4 replaces
						// bestCost, case 42 only records lower as best.
						step = cost >= bestCost ? soundTable[134] - 97 : soundTable[42];
						break;
					case 4:
						bestCost = cost;
						step = 42;
						break;
					case 42:
						best = lower;
						step = 9;
						break;
					case 9:
						// A negative direction, set after a downward move, skips the upper trial.
						step = direction < 0 ? 35 : 10;
						break;
					case 10:
						step = upper == current ? fragmentTable[300] - 156 : scratch[145] - 6;
						break;
					case 33:
						CopyMotionVectors(ref encoder, upper);
						ArrayHelpers.Ⴀ(block, encoder.cat.Ⴅ, upper, 0);
						step = aacTable[457] - 127;
						break;
					case 6:
						block.pz = block.qa;
						block.qh = block.qi;
						step = 45;
						break;
					case 45:
						block.ႭႼ = block.ႣႤ;
						cost = SumBlockDifference(context, block.Ⴈ, encoder.cft.Ⴗ);
						step = lookupTable[90] - 29785;
						break;
					case 0:
						DecoderContext.sy(encoder.cbp, block.Ⴈ);
						step = cost >= bestCost - penalty ? 35 : 8;
						break;
					case 8:
					case 22:
						// Accepting upper updates both bestCost and best.
						bestCost = cost;
						best = upper;
						step = 35;
						break;
					case 35:
						step = best != current ? 5 : scratch[88] / 9;
						break;
					case 14:
						// Integer halving runs 4 → 2 → 1 → 0, and 0 ends the search at case 31.
						stepSize /= 2;
						direction = 0;
						step = 31;
						break;
					case 5:
						step = best < current ? fragmentTable[16] : scanTable[204] - 162;
						break;
					case 13:
					case 48:
						// Case 13 sets direction 1, case 48 sets −1; current jumps to best with
						// stepSize unchanged.
						direction = step == 13 ? 1 : -1;
						current = best;
						step = 31;
						break;
					case 31:
						step = stepSize > 0 ? 44 : 28;
						break;
					case 28:
						// Stored back on the block so a later call starts from it, and mirrored in
						// encoder with the ႷႼ it was found for.
						block.ႭႠ = best;
						encoder.ႤႤႷ = best;
						encoder.ႤႤႭ = block.ႷႼ;
						step = 40;
						break;
					case 40:
						encoder.ccr = encoder.ccn;
						encoder.ႤႨ = 0;
						return;
					default:
						// block is the object in encoder.cau, the same one InitializeFilters
						// prepares; a different type there makes this cast throw
						// InvalidCastException.
						block = (BlockInfo)encoder.cau;
						bestCost = 0;
						cost = 0;
						step = languageTable[155] / 8;
						break;
				}
			}
		}

		/// <summary>
		/// Returns 0 whatever the arguments.
		/// </summary>
		public static double ComputeWeight(double value, double first, double second)
		{
			double weight;
			weight = 0d;
			return weight;
		}

		/// <summary>
		/// Returns 0 and leaves all four ref arguments as passed.
		/// </summary>
		public static double ComputeDelta(DecoderContext first, DecoderContext second, ref double deltaX, ref double deltaY, ref double scaleX, ref double scaleY)
		{
			double delta;
			delta = 0d;
			return delta;
		}

		public static void ResetState(BlockContext context, BlockSize size)
		{
		}

		/// <summary>
		/// Calls block.nw on pairs Ⴃ[i], Ⴅ.lo[i] from i = 0: 25 pairs when the stage in Ⴅ.lr[Ⴅ.Ⴅ]
		/// is not Flush, 24 when it is, so both arrays need 25 entries.
		/// </summary>
		public static void NotifyBands(BlockState block)
		{
			int index = 0;
			int extra = 0;
			int step;
			byte[] aacTable = AacAccessUnitTool.ႰႳ;
			byte[] bufferTable = Buffers.ႨႭ;
			step = 2;
			while (true)
			{
				switch (step)
				{
					case 0:
					case 5:
					case 10:
						step = block.Ⴅ.lr[block.Ⴅ.Ⴅ].Ⴐ.Ⴀ != Stage2.Flush ? 4 : 9;
						break;
					case 4:
					case 9:
						extra = step == 4 ? 1 : 0;
						index = 0;
						step = 6;
						break;
					case 1:
					case 6:
						step = index < 24 + extra ? 7 : 8;
						break;
					case 7:
						block.nw(block.Ⴃ[index], block.Ⴅ.lo[index]);
						step = bufferTable[113] / 6;
						break;
					case 3:
						index++;
						step = 6;
						break;
					case 8:
						return;
					default:
						step = block.Ⴅ.lr[block.Ⴅ.Ⴅ].Ⴐ.Ⴀ == Stage2.Encode ? aacTable[575] - 88 : 5;
						break;
				}
			}
		}

		/// <summary>
		/// The default case sets index to 16, so block.nw is called for 16 through 23, eight pairs,
		/// whatever the stage.
		/// </summary>
		public static void NotifyScaleFactors(BlockState block)
		{
			int index = 0;
			int step = 1;
			while (true)
			{
				switch (step)
				{
					case 0:
					case 6:
						block.nw(block.Ⴃ[index], block.Ⴅ.lo[index]);
						step = 5;
						break;
					case 2:
					case 5:
						index++;
						step = 4;
						break;
					case 4:
						// Rewrites byte 134 of the shared Region.ScratchBuffer on each pass; other
						// methods here take step values from that array.
						Region.ScratchBuffer[134] = (byte)(Region.ScratchBuffer[134] * AacAccessUnitTool.ႰႳ[369] & 27);
						step = index < 24 ? 0 : 3;
						break;
					case 7:
						step = 4;
						break;
					case 3:
						return;
					default:
						index = 16;
						step = 4;
						break;
				}
			}
		}

		/// <summary>
		/// Calls block.nw for indices 0..15 and then for 24 unless extra is 0, which only happens
		/// through case 10, the Flush stage.
		/// </summary>
		public static void NotifyChannels(BlockState block)
		{
			int index = 0;
			int extra = 0;
			int step;
			byte[] aacTable = AacAccessUnitTool.ႰႳ;
			int[] indexTable = IndexTables.Ⴃ;
			char[] charTable = CharTable.Ⴈ;
			byte[] scratch = Region.ScratchBuffer;
			step = 8;
			while (true)
			{
				switch (step)
				{
					case 6:
						step = block.Ⴅ.lr[block.Ⴅ.Ⴅ].Ⴐ.Ⴀ != Stage2.Flush ? indexTable[60] - 65181 : 10;
						break;
					case 0:
					case 4:
					case 10:
						extra = step == 10 ? 0 : 1;
						index = 0;
						step = 5;
						break;
					case 12:
						block.nw(block.Ⴃ[index], block.Ⴅ.lo[index]);
						step = aacTable[271] + 10;
						break;
					case 11:
						index++;
						step = charTable[9] - 11265;
						break;
					case 5:
					case 7:
						step = index < 16 ? scratch[43] : 3;
						break;
					case 1:
					case 3:
						step = extra == 0 ? 2 : 9;
						break;
					case 9:
						block.nw(block.Ⴃ[24], block.Ⴅ.lo[24]);
						return;
					case 2:
						return;
					default:
						step = block.Ⴅ.lr[block.Ⴅ.Ⴅ].Ⴐ.Ⴀ == Stage2.Encode ? aacTable[15] : 6;
						break;
				}
			}
		}

		/// <summary>
		/// For 16 positions given by ArrayHelpers.im, writes each signed level to size.Ⴓ and
		/// level×weight to size.lc, then stores in size.ႣႥ how many scan steps reach the last
		/// nonzero level.
		/// </summary>
		public static void MultiplyCoefficients(BlockContext context, BlockSize size)
		{
			int index = 0;
			int position = 0;
			int lastNonZero = 0;
			int magnitude = 0;
			int level = 0;
			int value = 0;
			int sign = 0;
			short[] source = null;
			short[] scales = null;
			short[] factors = null;
			short[] output = null;
			short[] dequantized = null;
			short[] weights = null;
			int sourceOffset = 0;
			int outputOffset = 0;
			int dequantizedOffset = 0;
			int weightOffset = 0;
			int step;
			byte[] scratch = Region.ScratchBuffer;
			char[] charTable = CharTable.Ⴈ;
			byte[] languageTable = LanguageCode.ႥႰ;
			byte[] fragmentTable = MovieFragmentRandomAccessBox.ႰႥ;
			char[] rtpTable = RTP2190.ႨႼ;
			int[] indexTable = IndexTables.Ⴃ;
			step = 5;
			while (true)
			{
				switch (step)
				{
					case 9:
						dequantized = (short[])size.lc;
						weights = (short[])size.Ⴗ;
						sourceOffset = context.Ⴄ;
						outputOffset = size.Ⴅ;
						step = 0;
						break;
					case 11:
						step = 0;
						break;
					case 0:
						dequantizedOffset = size.Ⴃ;
						weightOffset = size.lf;
						// −1 means no nonzero level yet, so an all-zero block stores 0.
						lastNonZero = -1;
						index = 0;
						step = 13;
						break;
					case 2:
					case 10:
						position = ArrayHelpers.im[index];
						value = source[sourceOffset + position];
						step = 6;
						break;
					case 6:
						// sign is −1 for negatives and 0 otherwise, so (v^sign)−sign is |v|:
						// −37^−1 = 36, 36−(−1) = 37.
						sign = value >> 31;
						magnitude = (value ^ sign) - sign;
						step = charTable[228] - 389;
						break;
					case 4:
						// Working on the magnitude makes both signs round alike: 37 with scale 3
						// and factor 6554 gives 40×6554 = 262160, >>16 = 4, stored as −4 for input
						// −37.
						level = (magnitude + scales[position]) * factors[position] >> 16;
						step = 15;
						break;
					case 15:
						magnitude = (level ^ sign) - sign;
						output[outputOffset + position] = (short)magnitude;
						step = languageTable[37] - 188;
						break;
					case 8:
						// Uses the signed level, truncated to short after weighting.
						dequantized[dequantizedOffset + position] = (short)(magnitude * weights[weightOffset + position]);
						step = fragmentTable[166];
						break;
					case 3:
						step = level == 0 ? 7 : rtpTable[68] - 46862;
						break;
					case 14:
						// Records the scan index, not the position, so the count follows
						// ArrayHelpers.im order.
						lastNonZero = index;
						step = 7;
						break;
					case 7:
						index++;
						step = 13;
						break;
					case 13:
						step = index < 16 ? 2 : indexTable[209] - 15826;
						break;
					case 1:
					case 12:
						size.ႣႥ = lastNonZero + 1;
						return;
					default:
						source = (short[])context.Ⴅ;
						scales = (short[])context.Ⴍ;
						factors = (short[])context.Ⴀ;
						output = (short[])size.Ⴓ;
						step = scratch[26] / 8;
						break;
				}
			}
		}

		public static void FlushChannel(BlockContext context, BlockSize size)
		{
		}

		/// <summary>
		/// Writes encoder fields into the SavedState in state.ccm; CopyStateIn reads the same
		/// SavedState fields back into the same encoder fields, so both must change together when a
		/// field is added.
		/// </summary>
		public static void CopyStateOut(ref EncoderState state)
		{
			SavedState saved = null;
			int step;
			int[] indexTable = IndexTables.Ⴃ;
			char[] charTable = CharTable.Ⴈ;
			byte[] scratch = Region.ScratchBuffer;
			char[] lookupTable = CharLookup.Table;
			step = 1;
			while (true)
			{
				switch (step)
				{
					case 12:
						saved.Ⴗ = state.cau.ႭႠ;
						saved.Ⴃ = state.ႣႣ;
						step = 0;
						break;
					case 0:
						saved.Ⴐ = state.cau.qc;
						ArrayCopier.Ⴜ(state.cau.qv.ry, saved.cab);
						step = charTable[364] - 41236;
						break;
					case 3:
					case 9:
						ZStreamException.Ⴐ<Array, Array>(state.cat.nf, saved.Ⴈ, 0, (char)746, 663);
						step = 7;
						break;
					case 7:
						ZStreamException.Ⴐ<Array, Array>(state.cau.qs, saved.Ⴀ, 0, (char)609, 540);
						step = 2;
						break;
					case 2:
					case 4:
						ZStreamException.Ⴐ<Array, Array>(state.cau.qv.Ⴀ, saved.cac, 0, (char)943, 978);
						step = scratch[222] - 92;
						break;
					case 11:
						ZStreamException.Ⴐ<Array, Array>(state.cau.qt, saved.cad, 0, (char)556, 593);
						step = 8;
						break;
					case 8:
					case 10:
						ZStreamException.Ⴐ<Array, Array>(state.cau.qv.Ⴄ, saved.Ⴅ, 0, (char)174, 211);
						step = 5;
						break;
					case 5:
						// CopyTo writes from index 0 and throws ArgumentException if saved.cae or
						// saved.Ⴓ is shorter than its source.
						state.cdj.CopyTo(saved.cae, 0);
						state.cdk.CopyTo(saved.Ⴓ, 0);
						step = lookupTable[257] - 55666;
						break;
					case 6:
						saved.cag = state.ႤႳႤ;
						return;
					default:
						// state.ccm must already hold a SavedState; nothing is allocated here.
						saved = (SavedState)state.ccm;
						saved.Ⴍ = state.cbu;
						step = indexTable[75] - 52566;
						break;
				}
			}
		}

		/// <summary>
		/// Mirrors CopyStateOut, writing every field it saved back into state.
		/// </summary>
		public static void CopyStateIn(ref EncoderState state)
		{
			SavedState saved = null;
			int step;
			char[] textTable = TextTables.ႨႠ;
			byte[] languageTable = LanguageCode.ႥႰ;
			int[] indexTable = IndexTables.Ⴃ;
			step = 9;
			while (true)
			{
				switch (step)
				{
					case 12:
						state.cau.ႭႠ = saved.Ⴗ;
						state.ႣႣ = saved.Ⴃ;
						step = 4;
						break;
					case 4:
						state.cau.qc = saved.Ⴐ;
						ArrayCopier.Ⴜ(saved.cab, state.cau.qv.ry);
						step = 0;
						break;
					case 0:
						ArrayFiller.CopyIntRows(saved.Ⴈ, state.cat.nf, 2, 2048);
						step = 8;
						break;
					case 8:
						ArrayHelper.Ⴃ<Array, Array>(state.cau.qs, saved.Ⴀ, saved.Ⴀ.Length, 209, 225);
						step = textTable[467] - 53170;
						break;
					case 2:
					case 3:
						ArrayHelper.Ⴃ<Array, Array>(state.cau.qv.Ⴀ, saved.cac, saved.cac.Length, 282, 298);
						step = languageTable[166];
						break;
					case 5:
					case 13:
						step = languageTable[166];
						break;
					case 10:
						ArrayHelper.Ⴃ<Array, Array>(state.cau.qt, saved.cad, saved.cad.Length, 619, 603);
						step = 11;
						break;
					case 11:
						ArrayHelper.Ⴃ<Array, Array>(state.cau.qv.Ⴄ, saved.Ⴅ, saved.Ⴅ.Length, 601, 617);
						step = 6;
						break;
					case 6:
						ArrayHelper.Ⴃ<Array, Array>(state.cdj, saved.cae, saved.cae.Length, 153, 169);
						step = 1;
						break;
					case 1:
						// Copies state.cdk.Length elements, so Array.Copy throws if saved.Ⴓ is
						// shorter.
						Array.Copy(saved.Ⴓ, state.cdk, state.cdk.Length);
						step = indexTable[285] - 7560;
						break;
					case 7:
						state.ႤႳႤ = saved.cag;
						return;
					default:
						saved = (SavedState)state.ccm;
						state.cbu = saved.Ⴍ;
						step = 12;
						break;
				}
			}
		}

		/// <summary>
		/// Prepares state.cau, reloads qv.ry from ArrayHelpers.kn, sets cau.ႭႠ, the value
		/// DecodeBlock starts its search from, and chooses ႣႣ.
		/// </summary>
		public static void InitializeFilters(ref EncoderState state)
		{
			int[] defaults = null;
			int step;
			byte[] soundTable = QtSoundDescriptionV1.ႭႷ;
			int[] metricsTable = H264Metrics.ႭႣ;
			char[] charTable = CharTable.Ⴈ;
			byte[] bufferTable = Buffers.ႨႭ;
			step = 0;
			while (true)
			{
				switch (step)
				{
					case 6:
						// Case 6 passes {1, 1} to ႷႥ; reaching case 2 through case 1 passes null
						// instead.
						defaults = new int[2];
						defaults[0] = 1;
						defaults[1] = 1;
						step = 2;
						break;
					case 1:
						step = 2;
						break;
					case 2:
						ႷႥ(state.cat.ng, state.cat.nh, state.cau.qv.ry, defaults);
						step = soundTable[141] - soundTable[244];
						break;
					case 5:
						ArrayHelpers.ႠႠ(state.cau.qv.rz, 2);
						// Integer arithmetic: ႷႼ 64 gives 24, ႷႼ 10 gives 3.
						state.cau.ႭႠ = state.cau.ႷႼ * 3 / 8;
						step = metricsTable[137] - 51971;
						break;
					case 9:
						step = metricsTable[137] - 51971;
						break;
					case 10:
						// Branches on whether ႨႭ is zero; ႣႣ comes from ႷႠ in case 8 or from ႨႰ in
						// case 4.
						step = state.ႨႭ == 0 ? soundTable[42] : charTable[298] - 51404;
						break;
					case 8:
						state.ႣႣ = state.ႷႠ;
						step = bufferTable[138] - 56;
						break;
					case 4:
						state.ႣႣ = state.ႨႰ;
						step = 3;
						break;
					case 3:
						state.cau.ႣႭ = BitFlags.ph;
						return;
					default:
						ArrayHelpers.ႥႤ(state.cau);
						ArrayHelpers.ႥႳ(state.cau.qr);
						ArrayCopier.Ⴜ(ArrayHelpers.kn, state.cau.qv.ry);
						step = soundTable[248];
						break;
				}
			}
		}

		public static void ClearHistory(ref EncoderState state)
		{
		}
	}
}
