/*
 * Assigns 25 blocks their offsets in the shared difference and coefficient buffers, then picks and
 * records each block's coding mode. DecodeResidue handles blocks that may use a reference frame,
 * and DecodePacket handles blocks that are forced to intra. Both add into counters on state and
 * then either consume tokens through DecodeFrame or take a skip path. Rate and distortion move
 * between the helpers through ref locals, and context.Skip, which helper calls can set, decides
 * which path is taken at the end.
 */
namespace Codec
{
	internal static partial class ResidueDecoder
	{
		public static void InitializeTables(FrameContext context)
		{
			int row, column, index;
			// Blocks 0 to 15 form a 4x4 grid inside a 16-wide luma area, so a block sits at row*64
			// + column*4. For example, row 1, column 2 gives offset 72.
			for (row = 0; row < 4; row++)
			{
				for (column = 0; column < 4; column++)
				{
					context.Blocks[row * 4 + column].DiffBuffer = context.DiffBuffer;
					context.Blocks[row * 4 + column].DiffOffset = context.DiffOffset + row * 4 * 16 + column * 4;
				}
			}
			// Blocks 16 to 19 form a 2x2 grid inside an 8-wide area that starts at 256, and blocks
			// 20 to 23 do the same from 320. For example, block 19 sits at 256 + 32 + 4 = 292.
			for (row = 0; row < 2; row++)
			{
				for (column = 0; column < 2; column++)
				{
					context.Blocks[16 + row * 2 + column].DiffBuffer = context.DiffBuffer;
					context.Blocks[16 + row * 2 + column].DiffOffset = context.DiffOffset + 256 + row * 4 * 8 + column * 4;
				}
			}
			for (row = 0; row < 2; row++)
			{
				for (column = 0; column < 2; column++)
				{
					context.Blocks[20 + row * 2 + column].DiffBuffer = context.DiffBuffer;
					context.Blocks[20 + row * 2 + column].DiffOffset = context.DiffOffset + 320 + row * 4 * 8 + column * 4;
				}
			}
			context.Blocks[24].DiffBuffer = context.DiffBuffer;
			context.Blocks[24].DiffOffset = context.DiffOffset + 384;
			// Each of the 25 blocks gets its own run of 16 coefficients, so block 24 starts at
			// CoeffOffset + 384.
			for (index = 0; index < 25; index++)
			{
				context.Blocks[index].CoeffBuffer = context.CoeffBuffer;
				context.Blocks[index].CoeffOffset = context.CoeffOffset + index * 16;
			}
		}

		public static int DecodeResidue(LzmaDecoder state, FrameContext context, Segment[] tokens, ref int tokenIndex, int yOffset, int uvOffset)
		{
			int rate = 0;
			BlockState2 block = context.Block;
			int intraError = 0;
			int distortion = 0;
			// Skip is cleared here and only read later, because the helper calls that receive
			// context in between can set it.
			context.Skip = 0;
			// The breakout threshold comes from a per-segment table when segmentation is on, and
			// from the global option when it is off.
			if (block.SegmentationEnabled != 0)
			{
				context.Breakout = state.SegmentBreakout[(int)block.ModeInfo[block.ModeIndex].Info.SegmentId];
			}
			else
			{
				context.Breakout = state.Options.Breakout;
			}
			// PickInterMode fills rate through its ref argument, and that value is what this
			// method returns.
			int error = PickInterMode(state, context, yOffset, uvOffset, ref rate, ref distortion, ref intraError);
			state.PredictionError += error;
			state.IntraError += intraError;
			// With cyclic refresh active, a block stays in segment 1 only if it uses the Last
			// frame with ZeroMotion. Any other block drops to segment 0.
			if ((block.SegmentationEnabled != 0 || state.BoostEnabled != 0) && state.CyclicRefresh != 0)
			{
				if (block.ModeInfo[block.ModeIndex].Info.SegmentId == 1 &&
					(block.ModeInfo[block.ModeIndex].Info.ReferenceFrame != BlockType.Last || block.ModeInfo[block.ModeIndex].Info.Mode != BandType.ZeroMotion))
				{
					block.ModeInfo[block.ModeIndex].Info.SegmentId = 0;
				}
			}
			// ZbinBoost is set before UpdateQuantizer is called. It is MinBits only for a
			// ZeroMotion block whose reference is not Last, and 0 in every other case.
			if (state.BoostEnabled != 0)
			{
				if (block.ModeInfo[block.ModeIndex].Info.Mode == BandType.ZeroMotion && block.ModeInfo[block.ModeIndex].Info.ReferenceFrame != BlockType.Last)
				{
					state.ZbinBoost = IntegerBounds.MinBits;
				}
				else
				{
					state.ZbinBoost = 0;
				}
			}
			UpdateQuantizer(ref state, context);
			state.ReferenceCounts[(int)block.ModeInfo[block.ModeIndex].Info.ReferenceFrame]++;
			if (block.ModeInfo[block.ModeIndex].Info.ReferenceFrame == BlockType.Intra)
			{
				EmitSampleEvents(state.Context, context);
				if (block.ModeInfo[block.ModeIndex].Info.Mode == BandType.Chroma)
				{
					ProcessChannels(state.Context, context);
				}
				else
				{
					EmitFrameEvents(state.Context, context);
				}
				CountResidues(ref state, context);
			}
			else
			{
				BlockState bestMotion = new BlockState();
				BlockState nearest = new BlockState();
				BlockState nearby = new BlockState();
				int[] counts = new int[4];
				// bestMotion is filled here and then used as the base for the motion-vector
				// difference counts below.
				BandTables.FindNearMotion(block, block.ModeInfo, block.ModeIndex, nearest, nearby, bestMotion, counts, (int)block.ModeInfo[block.ModeIndex].Info.ReferenceFrame, state.Common.SignBias);
				BandTables.BuildChromaMotion(block, state.Common.FullPixel);
				int frameIndex;
				if (block.ModeInfo[block.ModeIndex].Info.ReferenceFrame == BlockType.Last)
				{
					frameIndex = state.Common.LastIndex;
				}
				else if (block.ModeInfo[block.ModeIndex].Info.ReferenceFrame == BlockType.Golden)
				{
					frameIndex = state.Common.GoldenIndex;
				}
				else
				{
					frameIndex = state.Common.AltIndex;
				}
				block.Reference.Y.Set(new BitWriter(state.Common.Frames[frameIndex].Y, yOffset));
				block.Reference.U.Set(new BitWriter(state.Common.Frames[frameIndex].U, uvOffset));
				block.Reference.V.Set(new BitWriter(state.Common.Frames[frameIndex].V, uvOffset));
				if (block.ModeInfo[block.ModeIndex].Info.Mode == BandType.Direct)
				{
					// The histogram index is 1023 plus half the difference, with (a - b) >> 1
					// rounding toward negative infinity. For example, a difference of 6 counts at
					// index 1026, and a difference of -3 counts at index 1021.
					for (int index = 0; index < 16; index++)
					{
						if (block.Blocks[index].Info.Mode == PredictionMode.New4x4)
						{
							state.MotionCounts[0][1023 + (block.Blocks[index].Info.Motion.Vector.Row - bestMotion.Row >> 1)]++;
							state.MotionCounts[1][1023 + (block.Blocks[index].Info.Motion.Vector.Column - bestMotion.Column >> 1)]++;
						}
					}
				}
				else if (block.ModeInfo[block.ModeIndex].Info.Mode == BandType.NewMotion)
				{
					state.MotionCounts[0][1023 + (block.Blocks[0].Info.Motion.Vector.Row - bestMotion.Row >> 1)]++;
					state.MotionCounts[1][1023 + (block.Blocks[0].Info.Motion.Vector.Column - bestMotion.Column >> 1)]++;
				}
				// The residual is only processed when the block is neither skipped nor bypassed.
				// Otherwise the buffers are released.
				if (context.Skip == 0 && context.Block.ModeInfo[block.ModeIndex].Info.Bypass == 0)
				{
					DecodeAudioFrame(state.Context, context);
					if (state.Common.NoCoeffSkip == 0)
					{
						block.ModeInfo[block.ModeIndex].Info.SkipCoefficients = 0;
					}
				}
				else
				{
					ReleaseBuffers(context);
				}
			}
			// Three outcomes follow. An unskipped block consumes tokens. A skipped block marks
			// SkipCoefficients when NoCoeffSkip is set. Otherwise ApplyChannelsStub runs with the
			// tokens and the block is counted as not skipped.
			if (context.Skip == 0)
			{
				DecodeFrame(ref state, block, tokens, ref tokenIndex);
			}
			else if (state.Common.NoCoeffSkip != 0)
			{
				// DcDiff is 1 only for Chroma and Direct modes, and 0 for every other mode.
				if (block.ModeInfo[block.ModeIndex].Info.Mode == BandType.Chroma || block.ModeInfo[block.ModeIndex].Info.Mode == BandType.Direct)
				{
					block.ModeInfo[block.ModeIndex].Info.DcDiff = 1;
				}
				else
				{
					block.ModeInfo[block.ModeIndex].Info.DcDiff = 0;
				}
				block.ModeInfo[block.ModeIndex].Info.SkipCoefficients = 1;
				state.SkipTrueCount++;
				ClearChannelBuffers(block);
			}
			else
			{
				ApplyChannelsStub(state, block, tokens, ref tokenIndex);
				block.ModeInfo[block.ModeIndex].Info.SkipCoefficients = 0;
				state.SkipFalseCount++;
			}
			return rate;
		}

		public static int DecodePacket(LzmaDecoder state, FrameContext context, Segment[] tokens, ref int tokenIndex)
		{
			int rate = 0;
			int error4x4 = 0;
			int error16x16 = 0;
			PredictionMode[] savedModes = new PredictionMode[16];
			int rate4x4 = 0;
			int rate16x16 = 0;
			int rateUv = 0;
			int distortion4x4 = 0;
			int distortion16x16 = 0;
			int distortionUv = 0;
			int tokenRate4x4 = 0;
			int tokenRate16x16 = 0;
			int tokenRateUv = 0;
			// Setting the reference to Intra first means every later step treats this block as
			// intra.
			context.Block.ModeInfo[context.Block.ModeIndex].Info.ReferenceFrame = BlockType.Intra;
			if (state.Speed.Rd != 0 || state.CompressorSpeed != 2)
			{
				error4x4 = ApplyRtpHeader(state, context, ref rate4x4, ref tokenRate4x4, ref distortion4x4);
				// The per-subblock modes from the 4x4 search are saved here and restored if 4x4
				// wins, because the calls in between receive context and can overwrite them.
				for (int index = 0; index < 16; index++)
				{
					savedModes[index] = context.Block.Blocks[index].Info.Mode;
				}
				error16x16 = ApplyStreamHeader(ref state, context, ref rate16x16, ref tokenRate16x16, ref distortion16x16);
				ReadPayloadOffset(ref state, context, ref rateUv, ref tokenRateUv, ref distortionUv);
				EmitSampleEvents(null, context);
				rate += rateUv;
				// The comparison is strict, so a tie goes to the 16x16 mode. In this branch
				// PredictionError grows only when 4x4 wins.
				if (error4x4 < error16x16)
				{
					rate += rate4x4;
					context.Block.ModeInfo[context.Block.ModeIndex].Info.Mode = BandType.Chroma;
					for (int index = 0; index < 16; index++)
					{
						context.Block.Blocks[index].Info.Mode = savedModes[index];
					}
					ProcessChannels(null, context);
					state.PredictionError += error4x4;
				}
				else
				{
					EmitFrameEvents(null, context);
					rate += rate16x16;
				}
				CountResidues(ref state, context);
				DecodeFrame(ref state, context.Block, tokens, ref tokenIndex);
			}
			else
			{
				int modeRate = 0;
				int distortion = 0;
				BandType mode;
				BandType bestMode = BandType.Intra16x16;
				error16x16 = IntegerBounds.IntMax;
				// The loop tries modes from Intra16x16 up to the mode whose value is 3. The strict
				// > keeps the earlier mode when costs are equal.
				for (mode = BandType.Intra16x16; (int)mode <= 3; mode++)
				{
					context.Block.ModeInfo[context.Block.ModeIndex].Info.Mode = mode;
					BandTables.BuildIntraPredictors(context.Block);
					distortion = (int)state.Context.Body.Sad16x16(new BitWriter(context.Source.Y), context.Source.YStride, new BitWriter(context.Block.Predictor, context.Block.PredictorOffset), 16, int.MaxValue);
					modeRate = context.ModeCosts[(int)context.Block.FrameType][(int)mode];
					// Addition binds tighter than the shift, so the rate term is (128 +
					// modeRate*RdMultiplier) >> 8, a rounded division. For example, modeRate 100
					// and multiplier 300 give 30128 >> 8 = 117, before adding
					// RdDivisor*distortion.
					int thisRd = (128 + modeRate * context.RdMultiplier >> 8) + context.RdDivisor * distortion;
					if (error16x16 > thisRd)
					{
						error16x16 = thisRd;
						bestMode = mode;
					}
				}
				QuantizeGranule(state.Context, context, ref modeRate, ref distortion);
				// An IntMax distortion is kept as IntMax instead of being multiplied. Because the
				// comparison below is strict, 4x4 then never wins.
				if (distortion == IntegerBounds.IntMax)
				{
					error4x4 = IntegerBounds.IntMax;
				}
				else
				{
					error4x4 = (128 + modeRate * context.RdMultiplier >> 8) + context.RdDivisor * distortion;
				}
				if (error4x4 < error16x16)
				{
					context.Block.ModeInfo[context.Block.ModeIndex].Info.Mode = BandType.Chroma;
					ProcessChannels(state.Context, context);
					state.PredictionError += error4x4;
				}
				else
				{
					context.Block.ModeInfo[context.Block.ModeIndex].Info.Mode = bestMode;
					EmitFrameEvents(state.Context, context);
					state.PredictionError += error16x16;
				}
				ComputeNoiseEstimate(context);
				EmitSampleEvents(state.Context, context);
				CountResidues(ref state, context);
				DecodeFrame(ref state, context.Block, tokens, ref tokenIndex);
			}
			// The fast branch never adds to rate, so that path returns 0.
			return rate;
		}
	}
}
