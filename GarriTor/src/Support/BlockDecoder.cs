/*
 * Reads per-block mode and vector data from the reader in state into the SubBlock array, one block
 * at a time in row-major order. DecodeSlice walks the rows and columns and writes each row's
 * vertical limits into state.Ⴐ before calling DecodeMacroblock for every block in that row.
 * DecodeMacroblock reads those limits back, adds its own horizontal limits, and writes the block's
 * vector or vectors into the 16 entries of blocks[index].Ⴄ. Limits are block counts times 16
 * shifted left by 3, so one block step is 128.
 */
namespace Support
{
    internal static partial class BlockDecoder
    {
        /// <summary>
        /// Fills info and the 16 entries of blocks[index].Ⴄ; the vertical limits come from state.Ⴐ,
        /// which DecodeSlice sets for the current row first.
        /// </summary>
        public static void DecodeMacroblock(ref ParamBlock state, SubBlock[] blocks, int index, SemaphoreHelper info, int row, int column)
        {
            var zero = new BlockSize();
            var reader = (ContextRef)state.Ⴄ;
            var mvContexts = (ByteBlock[])state.Ⴀ.qg.rk;
            int stride = state.Ⴀ.ႠႨ;
            var mv = info.Ⴈ.kj;
            var mvInfo = info.Ⴈ;
            int top = state.Ⴐ.ႣႷ;
            int bottom = state.Ⴐ.ႣႠ;
            // Widened by 128 only in these locals, while state.Ⴐ keeps the unwidened values.
            top -= 128;
            bottom += 128;
            // Cleared first because the split path ORs one flag per partition into kn.
            info.kn = 0;
            // For column 2, left is -(2*16<<3) = -256, stored unwidened and then -384 locally;
            // with 5 columns right is (5-1-2)*16<<3 = 256, widened to 384.
            var left = -(column * 16 << 3);
            state.Ⴐ.ႣႥ = left;
            left -= 128;
            var right = (state.Ⴀ.ႠႳ - 1 - column) * 16 << 3;
            state.Ⴐ.ႣႣ = right;
            right += 128;

            if (state.Ⴐ.lm != 0)
                ႨႨ(reader, info, state.Ⴐ);

            if (state.Ⴀ.ႠႭ != 0)
                info.Ⴓ = (byte)Ⴜ(reader, state.xg);
            else
                info.Ⴓ = 0;

            var kind = (FiveKinds)Ⴜ(reader, state.xd);
            info.kl = kind;
            // Kind 0 returns early: all 16 sub-vectors are zeroed and only mode values are read,
            // with no neighbour search.
            if (kind == 0)
            {
                for (var k = 0; k < 16; k++)
                    blocks[index].Ⴄ[k].ki.kj.Ⴜ(zero);

                var lumaMode = (ElevenModes)Ⴓ(reader, state.Ⴀ.qg.Ⴓ, 0);
                info.Ⴀ = lumaMode;
                // Only for Value4 is a separate code read for each of the 16 sub-entries.
                if (lumaMode == ElevenModes.Value4)
                {
                    for (var k = 0; k < 16; k++)
                        blocks[index].Ⴄ[k].Ⴈ = (FifteenCodes)Ⴍ(reader, state.Ⴀ.qg.Ⴀ, 0);
                }

                info.Ⴗ = (ElevenModes)ႨႣ(reader, state.Ⴀ.qg.Ⴍ, 0);
                return;
            }

            var counts = new int[4];
            var probabilities = new byte[4];
            var nearest = new BlockSize();
            var near = new BlockSize();
            var best = new BlockSize();
            // When this read is non-zero, kind becomes kind + 1 + a second read, e.g. 1 + 1 + 1 =
            // 3.
            if (Ⴜ(reader, state.xe) != 0)
                info.kl = (FiveKinds)((int)info.kl + 1 + Ⴜ(reader, state.xf));

            // nearest, near, best and counts are handed to BlockMath.Ⴈ before any case uses them,
            // and probabilities is passed with counts to ႷႳ before the mode read.
            BlockMath.Ⴈ(state.Ⴐ, blocks, index, nearest, near, best, counts, (int)info.kl, state.Ⴀ.pz);
            BlockMath.ႷႳ(probabilities, counts);
            info.Ⴗ = ElevenModes.Value0;
            var mode = ႨႳ(reader, probabilities, 0);
            info.Ⴀ = mode;

            switch (mode)
            {
                // Value5 and Value6 copy a candidate and clamp it into the widened limits.
                case ElevenModes.Value5:
                    mv.Ⴜ(nearest);
                    ClampVector(mv, left, right, top, bottom);
                    break;
                case ElevenModes.Value6:
                    mv.Ⴜ(near);
                    ClampVector(mv, left, right, top, bottom);
                    break;
                case ElevenModes.Value7:
                    mv.Ⴜ(zero);
                    break;
                // Value8 adds best to the read vector and is not clamped; kn instead records 1 if
                // it falls outside the widened limits.
                case ElevenModes.Value8:
                    ႨႭ(reader, mv, mvContexts);
                    mv.Ⴓ += best.Ⴓ;
                    mv.Ⴅ += best.Ⴅ;
                    info.kn = (byte)OutOfBounds(mv, left, right, top, bottom);
                    break;
                // Each partition reads its own mode, using the vectors beside its first sub-entry
                // as context, then writes its vector into BlockSizes[split] positions of
                // ScanOrders.
                case ElevenModes.Value9:
                {
                    var split = Ⴓ(reader, BlockMath.ႠႠ, BlockMath.jg, 0);
                    var partitions = BlockMath.jf[split];
                    info.km = (byte)split;
                    var part = 0;
                    do
                    {
                        var sub = new BlockInfo();
                        var subMv = sub.ki.kj;
                        int first = Coefficients[split][part];
                        var context = BlockMath.Ⴜ(BlockMath.ႰႨ(blocks, index, first).ki.kj, BlockMath.Ⴍ(blocks, index, first, stride).ki.kj);
                        var subMode = (FifteenCodes)ႨႷ(reader, BlockMath.jd[context], 0);
                        sub.Ⴈ = subMode;
                        switch (subMode)
                        {
                            case FifteenCodes.Value10:
                                subMv.Ⴜ(BlockMath.ႰႨ(blocks, index, first).ki.kj);
                                break;
                            case FifteenCodes.Value11:
                                subMv.Ⴜ(BlockMath.Ⴍ(blocks, index, first, stride).ki.kj);
                                break;
                            case FifteenCodes.Value12:
                                subMv.Ⴜ(zero);
                                break;
                            case FifteenCodes.Value13:
                                ႨႭ(reader, subMv, mvContexts);
                                subMv.Ⴓ += best.Ⴓ;
                                subMv.Ⴅ += best.Ⴅ;
                                break;
                        }

                        info.kn |= (byte)OutOfBounds(subMv, left, right, top, bottom);

                        // The inner loop runs at least once; position starts at part times
                        // BlockSizes[split] and wraps to 0 in the next ScanOrders row at 16, e.g.
                        // size 8 and part 1 fill positions 8 to 15.
                        uint remaining = BlockSizes[split];
                        var order = split;
                        var position = part * BlockSizes[split];
                        do
                        {
                            sub.ki.ႰႰ(sub.ki.kj);
                            blocks[index].Ⴄ[ScanOrders[order][position]].Ⴜ(sub);
                            position++;
                            if (position >= 16)
                            {
                                order++;
                                position = 0;
                            }
                        } while (--remaining != 0);
                    } while (++part < partitions);

                    // The block vector becomes the last sub-entry's, and the method returns before
                    // the shared fill loop because the entries were written per partition.
                    mv.Ⴜ(blocks[index].Ⴄ[15].ki.kj);
                    mvInfo.ႰႰ(mv);
                    return;
                }
                // Any other mode leaves mv and the sub-entries unchanged.
                default:
                    return;
            }

            // Reached from the Value5 to Value8 cases: the single vector is copied into all 16
            // sub-entries.
            mvInfo.ႰႰ(mv);
            for (var k = 0; k < 16; k++)
                blocks[index].Ⴄ[k].ki.ႰႥ(mvInfo);
        }

        /// <summary>
        /// Visits blocks row by row starting at state.Ⴀ.ႳႷ, after one call to ႷႷ.
        /// </summary>
        public static void DecodeSlice(ref ParamBlock state)
        {
            var blocks = (SubBlock[])state.Ⴀ.pp;
            var index = state.Ⴀ.ႳႷ;
            ႷႷ(state);
            for (var row = 0; row < state.Ⴀ.ႠႠ; row++)
            {
                // For 10 rows and row 3, top is -(48)<<3 = -384 and bottom is (10-1-3)*16<<3 =
                // 768; DecodeMacroblock reads these back.
                state.Ⴐ.ႣႷ = -(row * 16) << 3;
                state.Ⴐ.ႣႠ = (state.Ⴀ.ႠႠ - 1 - row) * 16 << 3;
                for (var column = 0; column < state.Ⴀ.ႠႳ; column++)
                {
                    // A non-zero state.Ⴀ.Ⴅ selects DecodeMacroblock with the block's own Ⴐ as
                    // info; otherwise Ⴐ handles the block.
                    if (state.Ⴀ.Ⴅ != 0)
                        DecodeMacroblock(ref state, blocks, index, blocks[index].Ⴐ, row, column);
                    else
                        Ⴐ(state, blocks, index, row, column);
                    index++;
                }
                // One extra step per row skips an entry after the last column, so the indexing
                // assumes one more entry per row than there are columns.
                index++;
            }
        }

        /// <summary>
        /// Clamps Ⴅ to left..right and Ⴓ to top..bottom; e.g. Ⴅ = -500 with left = -384 becomes
        /// -384, cast back to short.
        /// </summary>
        private static void ClampVector(BlockSize vector, int left, int right, int top, int bottom)
        {
            vector.Ⴅ = (short)(vector.Ⴅ < left ? left : vector.Ⴅ);
            vector.Ⴅ = (short)(vector.Ⴅ > right ? right : vector.Ⴅ);
            vector.Ⴓ = (short)(vector.Ⴓ < top ? top : vector.Ⴓ);
            vector.Ⴓ = (short)(vector.Ⴓ > bottom ? bottom : vector.Ⴓ);
        }

        /// <summary>
        /// Returns 1 if either component lies outside the limits, with values equal to a limit
        /// counting as inside, otherwise 0.
        /// </summary>
        private static int OutOfBounds(BlockSize vector, int left, int right, int top, int bottom)
        {
            return vector.Ⴅ < left || vector.Ⴅ > right || vector.Ⴓ < top || vector.Ⴓ > bottom ? 1 : 0;
        }
    }
}
