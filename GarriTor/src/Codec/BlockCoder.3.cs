/*
 * Turns quantiser settings into per-index lookup rows and hands the rows for a chosen index to the
 * blocks of a row as they are decoded. ApplyScaleFactors fills, for each index from 0 to
 * BitFlags.ႷႠ, three families of rows: a reciprocal 65536/QPTemp, a rounded and a truncated
 * product with a gain table, the raw QPTemp kept in state.cau, and a ChromaQPMod-scaled value.
 * ProcessFrame rebuilds the rows only when one of five state.cau settings is nonzero, then calls
 * CopyBandParameters. ProcessGranule walks one row column by column, setting edge distances and a
 * mode, calling CopyBandParameters, then decoding and updating the per-block arrays ceu and cez.
 */
namespace Codec
{
    internal static partial class BlockCoder
    {
        public static void ApplyScaleFactors(EncoderState state)
        {
            int QPTemp;
            int i, m;
            int[] ChromaQPMod = {0,0,8,10,12,14,16,20,24,28,32,36,40,44,44,44};
            // The bound is inclusive, so BitFlags.ႷႠ + 1 rows are built. Every QPTemp from
            // ArrayHelpers must be nonzero or the 65536 / QPTemp divisions throw. With QPTemp 16
            // and a table value of 100, the reciprocal is 4096, the rounded product is (1600 + 64)
            // >> 7 = 13 and the truncated one is 1600 >> 7 = 12.
            for (i = 0; i < BitFlags.ႷႠ + 1; i++)
            {
                QPTemp = ArrayHelpers.ႥႠ(i, state.cau.ႭႷ);
                state.Ⴃ[i][0] = (short)(65536 / QPTemp);
                state.Ⴅ[i][0] = (short)(((QPTemp * ChromaOffsets[i]) + 64) >> 7);
                state.Ⴐ[i][0] = (short)((QPTemp * PrimaryGains[i]) >> 7);
                state.cau.po[i][0] = (short)QPTemp;

                // ChromaQPMod[0] is 0, so position 0 of ႤႥ, ႤႰ and ႤႳ is always 0.
                state.ႤႥ[i][0] = (short)((QPTemp * ChromaQPMod[0]) >> 7);

                QPTemp = ArrayHelpers.ႥႥ(i, state.cau.ႭႭ);
                state.Ⴓ[i][0] = (short)(65536 / QPTemp);
                state.Ⴀ[i][0] = (short)(((QPTemp * BlockSizes[i]) + 64) >> 7);
                state.Ⴍ[i][0] = (short)((QPTemp * LumaOffsets[i]) >> 7);

                state.cau.pp[i][0] = (short)QPTemp;

                state.ႤႰ[i][0] = (short)((QPTemp * ChromaQPMod[0]) >> 7);

                QPTemp = ArrayHelpers.ႥႨ(i, state.cau.ႭႥ);
                state.Ⴗ[i][0] = (short)(65536 / QPTemp);
                state.ႤႣ[i][0] = (short)(((QPTemp * ChromaOffsets[i]) + 64) >> 7);
                state.ႤႤ[i][0] = (short)((QPTemp * PrimaryGains[i]) >> 7);

                state.cau.Ⴅ[i][0] = (short)QPTemp;

                state.ႤႳ[i][0] = (short)((QPTemp * ChromaQPMod[0]) >> 7);

                // Positions 1 to 15 are written through the ArrayHelpers.im permutation, except
                // ႤႥ, ႤႰ and ႤႳ, which are indexed by m directly and line up with ChromaQPMod[m].
                for (m = 1; m < 16; m++)
                {
                    QPTemp = ArrayHelpers.ႭႨ(i);
                    state.Ⴃ[i][ArrayHelpers.im[m]] = (short)(65536 / QPTemp);
                    state.Ⴅ[i][ArrayHelpers.im[m]] = (short)(((QPTemp * ChromaOffsets[i]) + 64) >> 7);
                    state.Ⴐ[i][ArrayHelpers.im[m]] = (short)((QPTemp * PrimaryGains[i]) >> 7);

                    state.cau.po[i][ArrayHelpers.im[m]] = (short)QPTemp;

                    state.ႤႥ[i][m] = (short)((QPTemp * ChromaQPMod[m]) >> 7);

                    QPTemp = ArrayHelpers.ႥႰ(i, state.cau.ႭႣ);
                    state.Ⴓ[i][ArrayHelpers.im[m]] = (short)(65536 / QPTemp);
                    state.Ⴀ[i][ArrayHelpers.im[m]] = (short)(((QPTemp * BlockSizes[i]) + 64) >> 7);
                    state.Ⴍ[i][ArrayHelpers.im[m]] = (short)((QPTemp * LumaOffsets[i]) >> 7);

                    state.cau.pp[i][ArrayHelpers.im[m]] = (short)QPTemp;

                    state.ႤႰ[i][m] = (short)((QPTemp * ChromaQPMod[m]) >> 7);

                    QPTemp = ArrayHelpers.ႥႣ(i, state.cau.ႭႨ);
                    state.Ⴗ[i][ArrayHelpers.im[m]] = (short)(65536 / QPTemp);
                    state.ႤႣ[i][ArrayHelpers.im[m]] = (short)(((QPTemp * ChromaOffsets[i]) + 64) >> 7);
                    state.ႤႤ[i][ArrayHelpers.im[m]] = (short)((QPTemp * PrimaryGains[i]) >> 7);

                    state.cau.Ⴅ[i][ArrayHelpers.im[m]] = (short)QPTemp;

                    state.ႤႳ[i][m] = (short)((QPTemp * ChromaQPMod[m]) >> 7);
                }
            }
        }

        public static void CopyBandParameters(ref EncoderState state, BlockState MB)
        {
            int i;
            int qp;
            int PredOffset;

			// When lz is 0 the frame index ႷႼ is used as is. In the BitFlags.ႰႷ mode the stored
			// value replaces it without clamping, so it must already lie within 0..ႷႠ. Otherwise
			// the value is added to ႷႼ and clamped, so 30 plus -40 gives 0.
			switch (MB.Ⴅ.lz)
			{
				case 0:
					qp = state.cau.ႷႼ;
					break;
				default:
					if (MB.Ⴅ.md == BitFlags.ႰႷ)
					{
						qp = MB.Ⴅ.mf[0x00][(int)MB.Ⴅ.lr[MB.Ⴅ.Ⴅ].Ⴐ.Ⴅ];
					}
					else
					{
						qp = unchecked(state.cau.ႷႼ + MB.Ⴅ.mf[0x00][(int)MB.Ⴅ.lr[MB.Ⴅ.Ⴅ].Ⴐ.Ⴅ]);

						if (qp < 0)
							qp = 0;
						else if (qp > BitFlags.ႷႠ)
							qp = BitFlags.ႷႠ;
					}
					break;
			}

            // This uses po[qp][1], the entry that the im permutation placed at position 1, and the
            // sum ႭႨ + ႭႼ, scaled down by 128.
            PredOffset = ((state.cau.po[qp][1] * (state.ႭႨ + state.ႭႼ)) >> 7);

            for (i = 0; i < 16; i++)
            {
                MB.Ⴃ[i].Ⴀ = state.Ⴃ[qp];
                MB.Ⴃ[i].nx = state.Ⴄ[qp];
                MB.Ⴃ[i].Ⴐ = state.Ⴅ[qp];
                MB.Ⴃ[i].Ⴍ = state.Ⴐ[qp];
                MB.Ⴅ.lo[i].Ⴗ = state.cau.po[qp];
                MB.Ⴃ[i].ny = state.ႤႥ[qp];
                MB.Ⴃ[i].Ⴈ = (short)(PredOffset);
            }

            PredOffset = ((state.cau.Ⴅ[qp][1] * (state.ႭႨ + state.ႭႼ)) >> 7);

            // i carries on from 16, so entries 16 to 23 take the ႤႣ/ႤႤ/ႤႳ family and cau.Ⴅ.
            for (; i < 24; i++)
            {
                MB.Ⴃ[i].Ⴀ = state.Ⴗ[qp];
                MB.Ⴃ[i].nx = state.Ⴜ[qp];
                MB.Ⴃ[i].Ⴐ = state.ႤႣ[qp];
                MB.Ⴃ[i].Ⴍ = state.ႤႤ[qp];
                MB.Ⴅ.lo[i].Ⴗ = state.cau.Ⴅ[qp];
                MB.Ⴃ[i].ny = state.ႤႳ[qp];
                MB.Ⴃ[i].Ⴈ = (short)(PredOffset);
            }

            // Entry 24 alone uses the pp family, and it halves ႭႨ before adding ႭႼ.
            PredOffset = ((state.cau.pp[qp][1] * ((state.ႭႨ / 2) + state.ႭႼ)) >> 7);

            MB.Ⴃ[24].Ⴀ = state.Ⴓ[qp];
            MB.Ⴃ[24].nx = state.Ⴈ[qp];
            MB.Ⴃ[24].Ⴐ = state.Ⴀ[qp];
            MB.Ⴃ[24].Ⴍ = state.Ⴍ[qp];
            MB.Ⴅ.lo[24].Ⴗ = state.cau.pp[qp];
            MB.Ⴃ[24].ny = state.ႤႰ[qp];
            MB.Ⴃ[24].Ⴈ = (short)(PredOffset);
        }

        public static void ProcessFrame(ref EncoderState state)
        {
            // The OR of the five settings is nonzero exactly when at least one of them is nonzero.
            // CopyBandParameters still runs on the rows already built.
            if ((state.cau.ႭႷ | state.cau.ႭႭ | state.cau.ႭႥ | state.cau.ႭႣ | state.cau.ႭႨ) != 0)
            {
                ApplyScaleFactors(state);
            }

            CopyBandParameters(ref state, state.cat);
        }

        internal static void ProcessGranule(ref EncoderState state, BlockInfo info, int row, BlockState block, CoefficientTable coeffs, ContextSlot[] slots, ref int slotIndex, int[] modeCounts, ref int bitCount) {
			int blockIndex, column, referenceIndex, targetIndex;
			int lumaStride, chromaStride, rowBase;
			int lumaOffset, chromaOffset, mbIndex;

			referenceIndex = info.pv;
			targetIndex = info.pu;
			lumaStride = info.ps[referenceIndex].td;
			chromaStride = info.ps[referenceIndex].tg;
			rowBase = row * state.cau.ႷႭ;

			coeffs.lw = info.qp;
			coeffs.ly = info.ႣႰ;
			// lu, and lv below, are 1 except on the first row or column.
			coeffs.lu = row != 0 ? 1 : 0;
			lumaOffset = row * lumaStride * 16;
			chromaOffset = row * chromaStride * 8;

			// The slot position at the start of the row is stored here. Ⴄ and Ⴃ are overwritten
			// after each column, so they end up holding the position after the last one.
			state.cfc[row].Ⴐ = slots;
			state.cfc[row].cao = slotIndex;

			// The distances to the top and bottom edges are kept scaled by 8. For row 2 of 9 rows
			// they are -256 and 768. The block copies are unscaled and widened by
			// BitstreamLimits.Ⴓ - 16.
			coeffs.ႳႭ = -(row * 16 << 3);
			coeffs.ႳႣ = (info.ႷႷ - 1 - row) * 16 << 3;
			block.ႳႷ = -(row * 16 + (BitstreamLimits.Ⴓ - 16));
			block.ႳႥ = (info.ႷႷ - 1 - row) * 16 + (BitstreamLimits.Ⴓ - 16);

			for (column = 0; column < info.ႷႭ; column++)
			{
				coeffs.ႳႨ = -(column * 16 << 3);
				coeffs.ႳႳ = (info.ႷႭ - 1 - column) * 16 << 3;
				block.ႳႤ = -(column * 16 + (BitstreamLimits.Ⴓ - 16));
				block.ႳႣ = (info.ႷႭ - 1 - column) * 16 + (BitstreamLimits.Ⴓ - 16);

				coeffs.Ⴐ.th.ႠႥ(info.ps[targetIndex].th.oc + lumaOffset);
				coeffs.Ⴐ.tj.ႠႥ(info.ps[targetIndex].tj.oc + chromaOffset);
				coeffs.Ⴐ.tk.ႠႥ(info.ps[targetIndex].tk.oc + chromaOffset);
				coeffs.lv = column != 0 ? 1 : 0;

				mbIndex = rowBase + column;

				if (coeffs.lz == 0) {
					coeffs.lr[coeffs.Ⴅ].Ⴐ.Ⴅ = 0;
				} else {
					// mb_type
					if (state.ceu[mbIndex] <= 3) {
						coeffs.lr[coeffs.Ⴅ].Ⴐ.Ⴅ = state.ceu[mbIndex];
					} else {
						coeffs.lr[coeffs.Ⴅ].Ⴐ.Ⴅ = 0;
					}
					CopyBandParameters(ref state, block);
				}

				block.nq = state.cex;
				block.ႨႳ = mbIndex;

				// When info.qa is 0, DecodeSliceData is used and neither ceu nor cez is updated.
				if (info.qa == 0) {
					bitCount += DecodeSliceData(state, block, slots, ref slotIndex);
				} else {
					bitCount += DecodeMacroblock(state, block, slots, ref slotIndex, lumaOffset, chromaOffset);

					if (coeffs.lr[coeffs.Ⴅ].Ⴐ.Ⴀ == Stage2.Render)
					{
						if (coeffs.lr[coeffs.Ⴅ].Ⴐ.Ⴍ == ErrorPolicy.Warn)
						{
							state.ႤႤႠ++;
						}
					}

					// When ႤႣႣ is set, the decoded mode is saved to ceu. Otherwise cez becomes 1
					// for a nonzero mode or for anything but a Render/Warn result, and Render/Warn
					// clears a 1.
					if (state.ႤႣႣ != 0)
					{
						if (coeffs.lz != 0)
						{
							state.ceu[mbIndex] = coeffs.lr[coeffs.Ⴅ].Ⴐ.Ⴅ;
						}
					}
					else if (coeffs.lr[coeffs.Ⴅ].Ⴐ.Ⴅ != 0)
					{
						state.cez[mbIndex] = 1;
					}
					else if (coeffs.lr[coeffs.Ⴅ].Ⴐ.Ⴀ == Stage2.Render && coeffs.lr[coeffs.Ⴅ].Ⴐ.Ⴍ == ErrorPolicy.Warn)
					{
						if (state.cez[mbIndex] == 1)
						{
							state.cez[mbIndex] = 0;
						}
					}
					else
					{
						state.cez[mbIndex] = 1;
					}
				}

				state.cfc[row].Ⴄ = slots;
				state.cfc[row].Ⴃ = slotIndex;

				block.ႨႰ++;
				for (blockIndex = 0; blockIndex < 16; blockIndex++) {
					coeffs.lr[coeffs.Ⴅ].Ⴓ[blockIndex].Ⴜ(coeffs.lo[blockIndex].ll);
				}
				block.mx.th += 16;
				block.mx.tj += 8;
				block.mx.tk += 8;
				lumaOffset += 16;
				chromaOffset += 8;
				// The decoded mode indexes modeCounts directly, so it must stay within that
				// array's length.
				modeCounts[(int)coeffs.lr[coeffs.Ⴅ].Ⴐ.Ⴅ]++;
				coeffs.Ⴅ++;
				block.my++;
				coeffs.ly++;
				state.ႤႣႥ = column;
			}

			ArrayHelpers.Ⴍ(info.ps[targetIndex], new global::Codec.BitReader(coeffs.Ⴐ.th, 16), new global::Codec.BitReader(coeffs.Ⴐ.tj, 8), new global::Codec.BitReader(coeffs.Ⴐ.tk, 8));

			// Ⴅ and my advance once more after the last column, on top of one step per column.
			coeffs.Ⴅ++;
			block.my++;
		}
    }

}
