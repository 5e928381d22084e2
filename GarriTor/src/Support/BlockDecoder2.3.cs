/*
 * Per-macroblock helpers build 16-bit residuals (prediction and pixel differences), encode and
 * decode coefficient blocks, and hand the results to delegates held on the ConnectionState and
 * FrameInfo. Blocks 0–15 are luma, 16–23 are chroma and block 24 is a separate DC block that
 * gathers one value from each luma block. ProcessMacroblock and ProcessSlice run the same order of
 * steps: predict, run the state's luma or chroma delegate, encode, notify, then store or complete.
 * Every method reads and writes the frame's shared Coefficients, Blocks and Macroblock, so these
 * must be set up before any call.
 */
namespace Support {
	internal static partial class BlockDecoder2 {
		/// <summary>
		/// Treats index as a row-major position in a 4x4 grid, so index+4 is the block below and
		/// index+1 the block to the right. The bottom row (index 12–15) has no block below and the
		/// right column (index&amp;3 == 3) has none to its right. For index 7, below[11] is set and
		/// right is left alone.
		/// </summary>
		public static void WriteBlockRows(int[] below, int[] right, int index, int value) {
			if(index < 12) {
				below[index + 4] = value;
			}
			if((index & 3) != 3) {
				right[index + 1] = value;
			}
		}
		/// <summary>
		/// The steps run in this order: predict into the target pixels, transform, quantize (length
		/// 32), store, turn the residual into samples, then apply those samples to the pixels using
		/// the reference and stride.
		/// </summary>
		public static void RaiseBlockEvents(ConnectionState state, FrameInfo frame, ObjectFactory block, CharTables target, int mode) {
			BlockMath.PredictBlock(target, mode, target.Pixels, target.PixelOffset);
			state.Cookies.TransformBlock.Invoke(block, target, 16);
			frame.QuantizeBlock.Invoke(block.Data, block.DataOffset, block.Output, block.OutputOffset, 32);
			frame.StoreBlock.Invoke(block, target);
			state.Buffers.Primary.Process.Invoke(target.Residual, target.ResidualOffset, target.Samples, target.SampleOffset, 32);
			state.Buffers.Secondary.Apply.Invoke(new Point(target.Pixels, target.PixelOffset), target.Samples, target.SampleOffset, new Point(target.Reference, target.ReferenceOffset), target.Stride);
		}
		public static void ProcessMacroblock(ConnectionState state, FrameInfo frame) {
			BlockMath.PredictLuma(frame.Macroblock);
			state.Cookies.ProcessLuma.Invoke(frame.Coefficients, frame.CoefficientOffset, frame.Planes.Luma.Data, frame.Planes.Luma.Offset, frame.Macroblock.Pixels, frame.Macroblock.PixelOffset, frame.Planes.LumaStride);
			EmitLumaBlock(frame);
			NotifyChannelState(frame);
			BlockMath.CompleteLuma(null, frame.Macroblock);
			state.Buffers.Secondary.Finish.Invoke(state.Buffers.Secondary, frame.Macroblock);
			// Every one of the 16 subblocks gets the same mode, taken from the current partition
			// header. Header modes Value1–Value3 map to codes 2, 3 and 1, and any mode that is not
			// listed falls back to Value0.
			for(int index = 0; index < 16; index++) {
				CharTables block = (CharTables)frame.Macroblock.SubBlocks[index];
				switch (frame.Macroblock.Partitions[frame.Macroblock.PartitionIndex].Header.Mode) {
				case ElevenModes.Value0:
					block.Prediction.Mode = FifteenCodes.Value0;
					break;
				case ElevenModes.Value1:
					block.Prediction.Mode = FifteenCodes.Value2;
					break;
				case ElevenModes.Value2:
					block.Prediction.Mode = FifteenCodes.Value3;
					break;
				case ElevenModes.Value3:
					block.Prediction.Mode = FifteenCodes.Value1;
					break;
				default:
					block.Prediction.Mode = FifteenCodes.Value0;
					break;
				}
			}
		}
		/// <summary>
		/// Chroma counterpart of ProcessMacroblock: the primary buffer stores the chroma result
		/// before the secondary buffer completes it.
		/// </summary>
		public static void ProcessSlice(ConnectionState state, FrameInfo frame) {
			BlockMath.PredictChroma(frame.Macroblock);
			state.Cookies.ProcessChroma.Invoke(frame.Coefficients, frame.CoefficientOffset, frame.Planes.Cb.Data, frame.Planes.Cb.Offset, frame.Planes.Cr.Data, frame.Planes.Cr.Offset, frame.Macroblock.Pixels, frame.Macroblock.PixelOffset, frame.Planes.ChromaStride);
			EmitChromaBlock(frame);
			RaiseChannelEvents(frame);
			BlockMath.StoreChroma(state.Buffers.Primary, frame.Macroblock);
			BlockMath.CompleteChroma(state.Buffers.Secondary, frame.Macroblock);
		}
		public static void ReleaseFrame(FrameInfo frame) {
			BlockMath.Release(frame.Macroblock);
		}
		/// <summary>
		/// Takes the first entry of each 16-value DC group into 16 slots that start 384 past the
		/// coefficient offset. For example, index 3 writes target[offset+387] from
		/// DcValues[DcOffset+48].
		/// </summary>
		public static void CopyToShortBuffer(FrameInfo frame) {
			short[] target = (short[])(object)frame.Coefficients;
			int offset = frame.CoefficientOffset + 384;
			for(int index = 0; index < 16; index++) {
				target[offset + index] = (short)frame.DcValues[frame.DcOffset + index * 16];
			}
		}
		/// <summary>
		/// Only the even luma indices 0, 2, …, 14 and chroma indices 16, 18, 20, 22 are passed to
		/// the encoder, with lengths 32 and 16. When the header mode is Value9, both the DC gather
		/// and block 24 are skipped.
		/// </summary>
		public static void EmitCoefficients(FrameInfo frame) {
			int index;
			for(index = 0; index < 16; index += 2) {
				frame.EncodeBlock.Invoke(frame.Blocks[index].Data, frame.Blocks[index].DataOffset, frame.Blocks[index].Output, frame.Blocks[index].OutputOffset, 32);
			}
			if(frame.Macroblock.Partitions[frame.Macroblock.PartitionIndex].Header.Mode != ElevenModes.Value9) {
				CopyToShortBuffer(frame);
			}
			for(index = 16; index < 24; index += 2) {
				frame.EncodeBlock.Invoke(frame.Blocks[index].Data, frame.Blocks[index].DataOffset, frame.Blocks[index].Output, frame.Blocks[index].OutputOffset, 16);
			}
			if(frame.Macroblock.Partitions[frame.Macroblock.PartitionIndex].Header.Mode != ElevenModes.Value9) {
				frame.EncodeDcBlock.Invoke(frame.Blocks[24].Data, frame.Blocks[24].DataOffset, frame.Blocks[24].Output, frame.Blocks[24].OutputOffset, 8);
			}
		}
		public static void EmitChromaBlock(FrameInfo frame) {
			for(int index = 16; index < 24; index += 2) {
				frame.EncodeBlock.Invoke(frame.Blocks[index].Data, frame.Blocks[index].DataOffset, frame.Blocks[index].Output, frame.Blocks[index].OutputOffset, 16);
			}
		}
		/// <summary>
		/// Same luma pass as in EmitCoefficients, except that the DC gather and block 24 always
		/// run, whatever the mode.
		/// </summary>
		public static void EmitLumaBlock(FrameInfo frame) {
			for(int index = 0; index < 16; index += 2) {
				frame.EncodeBlock.Invoke(frame.Blocks[index].Data, frame.Blocks[index].DataOffset, frame.Blocks[index].Output, frame.Blocks[index].OutputOffset, 32);
			}
			CopyToShortBuffer(frame);
			frame.EncodeDcBlock.Invoke(frame.Blocks[24].Data, frame.Blocks[24].DataOffset, frame.Blocks[24].Output, frame.Blocks[24].OutputOffset, 8);
		}
		/// <summary>
		/// Returns without decoding anything if either context count array is null. Both band
		/// tables are loaded from the macroblock's current top and left entries, and the same value
		/// arrays go to every DecodeResidual call.
		/// </summary>
		public static void ProcessPictureSlices(FrameInfo frame, ConnectionState state) {
			BandTable top = new BandTable();
			BandTable left = new BandTable();
			if(frame.Macroblock.TopCounts == null || frame.Macroblock.LeftCounts == null) {
				return;
			}
			top.Load(frame.Macroblock.TopCounts[frame.Macroblock.TopIndex]);
			left.Load(frame.Macroblock.LeftCounts[frame.Macroblock.LeftIndex]);
			sbyte[] topValues = (sbyte[])(object)top.Values;
			sbyte[] leftValues = (sbyte[])(object)left.Values;
			ElevenModes mode = frame.Macroblock.Partitions[frame.Macroblock.PartitionIndex].Header.Mode;
			// Modes Value4 and Value9 have no separate DC block. The luma blocks then use category
			// 3 instead of 0, and block 24 is not decoded.
			bool hasDc = mode != ElevenModes.Value4 && mode != ElevenModes.Value9;
			int category = hasDc ? 0 : 3;
			for(int index = 0; index < 16; index++) {
				DecodeResidual(frame, index, category, topValues, (int)BitLayout.TopIndices[index], leftValues, (int)BitLayout.LeftIndices[index], state);
			}
			if(hasDc) {
				DecodeResidual(frame, 24, BitLayout.BlockTypes[24], topValues, (int)BitLayout.TopIndices[24], leftValues, (int)BitLayout.LeftIndices[24], state);
			}
		}
		/// <summary>
		/// Decodes chroma blocks 16–23 in two groups of four, each taking its type and context
		/// positions from the BitLayout tables. Like ProcessPictureSlices, it does nothing when
		/// either count array is null.
		/// </summary>
		public static void ProcessBlockPairs(FrameInfo frame, ConnectionState state) {
			BandTable top = new BandTable();
			BandTable left = new BandTable();
			if(frame.Macroblock.TopCounts == null || frame.Macroblock.LeftCounts == null) {
				return;
			}
			top.Load(frame.Macroblock.TopCounts[frame.Macroblock.TopIndex]);
			left.Load(frame.Macroblock.LeftCounts[frame.Macroblock.LeftIndex]);
			sbyte[] topValues = (sbyte[])(object)top.Values;
			sbyte[] leftValues = (sbyte[])(object)left.Values;
			int index;
			for(index = 16; index < 20; index++) {
				DecodeResidual(frame, index, BitLayout.BlockTypes[index], topValues, (int)BitLayout.TopIndices[index], leftValues, (int)BitLayout.LeftIndices[index], state);
			}
			for(index = 20; index < 24; index++) {
				DecodeResidual(frame, index, BitLayout.BlockTypes[index], topValues, (int)BitLayout.TopIndices[index], leftValues, (int)BitLayout.LeftIndices[index], state);
			}
		}
		/// <summary>
		/// Writes prediction minus pixel, in that order, for one 4x4 block. The output and pixel
		/// indices both advance by the stride passed in, while the prediction advances by its own
		/// PredictionStride.
		/// </summary>
		public static void ReconstructBlock(ObjectFactory block, CharTables target, int stride) {
			Point prediction = new Point(block.Prediction, block.PredictionOffset);
			short[] output = (short[])(object)block.Data;
			int outputIndex = block.DataOffset;
			byte[] pixels = (byte[])(object)target.Pixels;
			int pixelIndex = target.PixelOffset;
			int predictionStride = block.PredictionStride;
			for(int row = 0; row < 4; row++) {
				for(int column = 0; column < 4; column++) {
					output[outputIndex + column] = (short)(prediction.At(column) - pixels[pixelIndex + column]);
				}
				outputIndex += stride;
				pixelIndex += stride;
				prediction = prediction + predictionStride;
			}
		}
		/// <summary>
		/// Fills two packed 8x8 planes: the first goes to output offsets 256–319 and the second to
		/// 320–383, and the prediction uses the same layout. Only the source rows step by stride.
		/// For example, row 2, column 3 of the first plane lands at output[outputOffset+256+19].
		/// </summary>
		public static void ComputeResidualBlock(short[] output, int outputOffset, byte[] first, int firstOffset, byte[] second, int secondOffset, byte[] prediction, int predictionOffset, int stride) {
			int firstIndex = outputOffset + 256;
			int secondIndex = outputOffset + 320;
			int firstPrediction = predictionOffset + 256;
			int secondPrediction = predictionOffset + 320;
			int row, column;
			for(row = 0; row < 8; row++) {
				for(column = 0; column < 8; column++) {
					output[firstIndex + column] = (short)(first[firstOffset + column] - prediction[firstPrediction + column]);
				}
				firstIndex += 8;
				firstPrediction += 8;
				firstOffset += stride;
			}
			for(row = 0; row < 8; row++) {
				for(column = 0; column < 8; column++) {
					output[secondIndex + column] = (short)(second[secondOffset + column] - prediction[secondPrediction + column]);
				}
				secondIndex += 8;
				secondPrediction += 8;
				secondOffset += stride;
			}
		}
		/// <summary>
		/// Writes a packed 16x16 difference of 256 entries. Output and prediction rows step by 16,
		/// while source rows step by stride.
		/// </summary>
		public static void ComputeDifferenceBlock(short[] output, int outputOffset, byte[] source, int sourceOffset, byte[] prediction, int predictionOffset, int stride) {
			for(int row = 0; row < 16; row++) {
				for(int column = 0; column < 16; column++) {
					output[outputOffset + column] = (short)(source[sourceOffset + column] - prediction[predictionOffset + column]);
				}
				outputOffset += 16;
				predictionOffset += 16;
				sourceOffset += stride;
			}
		}
		/// <summary>
		/// Runs the luma delegate and then the chroma delegate on the current coefficients. Unlike
		/// ProcessMacroblock and ProcessSlice, it does no prediction, encoding or storing.
		/// </summary>
		internal static void NotifyBlockDecoded(ConnectionState state, FrameInfo frame) {
			state.Cookies.ProcessLuma.Invoke(frame.Coefficients, frame.CoefficientOffset, frame.Planes.Luma.Data, frame.Planes.Luma.Offset, frame.Macroblock.Pixels, frame.Macroblock.PixelOffset, frame.Planes.LumaStride);
			state.Cookies.ProcessChroma.Invoke(frame.Coefficients, frame.CoefficientOffset, frame.Planes.Cb.Data, frame.Planes.Cb.Offset, frame.Planes.Cr.Data, frame.Planes.Cr.Offset, frame.Macroblock.Pixels, frame.Macroblock.PixelOffset, frame.Planes.ChromaStride);
		}
	}
} // end of namespace Support
