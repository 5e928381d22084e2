/*
 * Builds per-level tables of short factors and uses them to rebuild one macroblock after its
 * tokens are read. InitDequantizer fills three tables in the header for each level.
 * InitMacroblockDequantizer then picks a level for each macroblock and points the 25 blocks in
 * state.ld at the matching rows, so the header tables must be filled first. ReconstructMacroblock
 * drives the rest: it decodes or clears the entries, clamps vectors, and takes either the skip
 * path or the prediction and residual calls, recording the outcome in Ⴓ.Ⴈ. ReadDeltaQ reads one
 * signed value and flags a change.
 */
using System;

namespace Codec
{
    internal static partial class BlockDecoder
    {
        public static void InitDequantizer(ref ReadBuffer decoder)
        {
            var header = (BlockHeader)decoder.Ⴐ;
            // Levels run from 0 through CodecLimits.ႷႳ inclusive, hence the + 1, and each level
            // gets its own row in all three tables.
            for (int q = 0; q < CodecLimits.ႷႳ + 1; q++)
            {
                // Entry 0 of each row is set apart from the other 15, and each table uses its own
                // header value for it.
                header.pf[q][0] = (short)BandTables.ႭႰ(q, header.ႳႠ);
                header.Ⴈ[q][0] = (short)BandTables.ႭႭ(q, header.ႳႳ);
                header.Ⴍ[q][0] = (short)BandTables.ႭႥ(q, header.ႳႰ);
                // Entries 1 to 15 go to the positions listed in BandTables.hw, not in loop order,
                // and pf takes no header value for them.
                for (int i = 1; i < 16; i++)
                {
                    int index = BandTables.hw[i];
                    header.pf[q][index] = (short)BandTables.ႷႠ(q);
                    header.Ⴈ[q][index] = (short)BandTables.ႭႣ(q, header.ႳႥ);
                    header.Ⴍ[q][index] = (short)BandTables.ႭႷ(q, header.ႳႭ);
                }
            }
        }

        public static void InitMacroblockDequantizer(ref ReadBuffer decoder, BlockState2 state)
        {
            var modeInfo = (BandInfo)state.lf[state.lg].Ⴓ;
            var header = (BlockHeader)decoder.Ⴐ;
            int q;
            // When lo is non-zero, lt[0] is indexed by the macroblock's kp. It gives the level
            // itself if lr equals CodecLimits.ႤႷ, and otherwise an offset that is added to
            // header.ႠႼ.
            if (state.lo != 0)
            {
                if (state.lr == CodecLimits.ႤႷ)
                {
                    q = state.lt[0][(int)modeInfo.kp];
                }
                else
                {
                    q = header.ႠႼ + state.lt[0][(int)modeInfo.kp];
                }
                // Clamps the level to 0..ႷႳ so the row index stays valid. For example, ႠႼ 10 with
                // offset -15 gives -5, which becomes 0. The else branch uses header.ႠႼ without
                // clamping.
                q = q >= 0 ? (q <= CodecLimits.ႷႳ ? q : CodecLimits.ႷႳ) : 0;
            }
            else
            {
                q = header.ႠႼ;
            }

            // Blocks 0 to 15 take pf rows, blocks 16 to 23 take Ⴍ rows, and block 24 alone takes
            // an Ⴈ row.
            for (int i = 0; i < 16; i++)
            {
                state.ld[i].kr = header.pf[q];
            }
            for (int i = 16; i < 24; i++)
            {
                state.ld[i].kr = header.Ⴍ[q];
            }
            state.ld[24].kr = header.Ⴈ[q];
        }

        internal static void ReconstructSkippedMacroblock(ref ReadBuffer decoder, BlockState2 state)
        {
            // This is the same test as the prediction choice in ReconstructMacroblock: it makes
            // either two BandTables calls or calls ႷႥ alone.
            if (state.li == 0 || state.lf[state.lg].Ⴓ.Ⴀ == 0)
            {
                BandTables.ႤႨ(state);
                BandTables.ht(state);
            }
            else
            {
                BandTables.ႷႥ(state);
            }
        }

        internal static void ClampMotionVector(BlockState mv, BlockState2 state)
        {
            // Thresholds and targets differ: 24 * 8 - 40 is 152. With ႥႠ at 0, an Ⴐ below -152
            // becomes -128, while -140 is kept. The upper side works the same way with ႥႥ + 144
            // and ႥႥ + 128.
            if (mv.Ⴐ < state.ႥႠ - 24 * 8 + 40)
            {
                mv.Ⴐ = (short)(state.ႥႠ - 16 * 8);
            }
            else if (mv.Ⴐ > state.ႥႥ + 18 * 8)
            {
                mv.Ⴐ = (short)(state.ႥႥ + 16 * 8);
            }

            if (mv.la < state.ႥႣ - 24 * 8 + 40)
            {
                mv.la = (short)(state.ႥႣ - 16 * 8);
            }
            else if (mv.la > state.ႥႤ + 18 * 8)
            {
                mv.la = (short)(state.ႥႤ + 16 * 8);
            }
        }

        internal static void ClampChromaMotionVector(BlockState mv, BlockState2 state)
        {
            // Compares twice the value against the same bounds and stores half the target. With ႥႠ
            // at 0, an Ⴐ of -80 doubles to -160, which is below -152, so it becomes -64. Each line
            // reads the result of the line before it.
            mv.Ⴐ = (short)((2 * mv.Ⴐ < state.ႥႠ - 24 * 8 + 40) ? (state.ႥႠ - 16 * 8) >> 1 : mv.Ⴐ);
            mv.Ⴐ = (short)((2 * mv.Ⴐ > state.ႥႥ + 18 * 8) ? (state.ႥႥ + 16 * 8) >> 1 : mv.Ⴐ);
            mv.la = (short)((2 * mv.la < state.ႥႣ - 24 * 8 + 40) ? (state.ႥႣ - 16 * 8) >> 1 : mv.la);
            mv.la = (short)((2 * mv.la > state.ႥႤ + 18 * 8) ? (state.ႥႤ + 16 * 8) >> 1 : mv.la);
        }

        public static void ClampMotionVectors(BlockState2 state)
        {
            // In Direct mode each of the 24 blocks has its own vector. In other modes only the
            // macroblock's vector and block 16's vector are clamped.
            if (state.lf[state.lg].Ⴓ.Ⴗ == BandIndex.Direct)
            {
                for (int i = 0; i < 16; i++)
                {
                    ClampMotionVector(state.ld[i].kz.kn.Ⴅ, state);
                }
                for (int i = 16; i < 24; i++)
                {
                    ClampChromaMotionVector(state.ld[i].kz.kn.Ⴅ, state);
                }
            }
            else
            {
                ClampMotionVector(state.lf[state.lg].Ⴓ.Ⴅ.Ⴅ, state);
                ClampChromaMotionVector(state.ld[16].kz.kn.Ⴅ, state);
            }
        }

        public static void ReconstructMacroblock(ref ReadBuffer decoder, BlockState2 state)
        {
            int eobTotal = 0;
            // Read before DecodeBlock runs, so the flag used is the one held on entry.
            int clampVectors = state.lf[state.lg].Ⴓ.Ⴓ;

            // When ko is non-zero the buffers are cleared and eobTotal stays 0, so modes other
            // than Chroma and Direct take the skip path below.
            if (state.lf[state.lg].Ⴓ.ko != 0)
            {
                ClearOutputBuffers(state);
            }
            else
            {
                eobTotal = DecodeBlock(ref decoder, state);
            }

            if (clampVectors != 0)
            {
                ClampMotionVectors(state);
            }

            state.lf[state.lg].Ⴓ.Ⴈ = 1;
            // Returning here leaves Ⴈ at 0 and skips the level setup and all residual calls.
            if (state.lf[state.lg].Ⴓ.Ⴗ != BandIndex.Chroma && state.lf[state.lg].Ⴓ.Ⴗ != BandIndex.Direct && eobTotal == 0)
            {
                state.lf[state.lg].Ⴓ.Ⴈ = 0;
                ReconstructSkippedMacroblock(ref decoder, state);
                return;
            }

            // The level must be set before the calls below read kr from the blocks.
            if (state.lo != 0)
            {
                InitMacroblockDequantizer(ref decoder, state);
            }

            if (state.li == 0 || state.lf[state.lg].Ⴓ.Ⴀ == 0)
            {
                BandTables.ႤႤ(state);
                if (state.lf[state.lg].Ⴓ.Ⴗ == BandIndex.Chroma)
                {
                    BandTables.ႤႰ(state);
                }
                else
                {
                    BandTables.hs(state);
                }
            }
            else
            {
                BandTables.ႷႣ(state);
            }

            if (state.lf[state.lg].Ⴓ.Ⴗ != BandIndex.Chroma && state.lf[state.lg].Ⴓ.Ⴗ != BandIndex.Direct)
            {
                var secondOrder = state.ld[24] as ChannelBuffer;
                decoder.wz.Ⴄ(secondOrder);
                // When lc[24] is above 1, the full call runs and all 16 entries from Ⴀ are
                // cleared. Otherwise the one-entry call runs and only the first entry is zeroed.
                if (state.lc[24] > 1)
                {
                    decoder.Ⴐ.Ⴅ.Ⴅ.cex(secondOrder.Ⴓ, secondOrder.Ⴅ, secondOrder.Ⴃ, secondOrder.Ⴄ);
                    Array.Clear(secondOrder.Ⴍ, secondOrder.Ⴀ, 16);
                }
                else
                {
                    decoder.Ⴐ.Ⴅ.Ⴅ.Ⴍ(secondOrder.Ⴓ, secondOrder.Ⴅ, secondOrder.Ⴃ, secondOrder.Ⴄ);
                    secondOrder.Ⴍ[secondOrder.Ⴀ] = 0;
                }
                // Receives block 24's Ⴃ and Ⴄ, the same values passed to the calls above.
                decoder.wz.Ⴗ(state.Ⴓ, state.Ⴅ, state.ld[0].kr, state.ld[0].ks, state.Ⴍ, state.Ⴀ, new BitWriter(state.Ⴈ.su), state.Ⴈ.sp, state.lc, 0, state.ld[24].Ⴃ, state.ld[24].Ⴄ);
            }
            else if ((state.li == 0 || state.lf[state.lg].Ⴓ.Ⴀ == 0) && state.lf[state.lg].Ⴓ.Ⴗ == BandIndex.Chroma)
            {
                for (int i = 0; i < 16; i++)
                {
                    var block = state.ld[i] as ChannelBuffer;
                    BandTables.ႤႤ(block, (int)block.kz.Ⴗ, block.Ⴗ, block.Ⴐ);
                    // For each block, more than one counted entry selects the full call. Otherwise
                    // only the first entry, scaled by kr[ks], is passed and then zeroed.
                    if (state.lc[i] > 1)
                    {
                        decoder.wz.xf(block.Ⴍ, block.Ⴀ, block.kr, block.ks, block.Ⴗ, block.Ⴐ, new BitWriter(block.kw, block.kx), 16, block.ky);
                    }
                    else
                    {
                        decoder.Ⴐ.Ⴅ.Ⴅ.Ⴓ((short)(block.Ⴍ[block.Ⴀ] * block.kr[block.ks]), block.Ⴗ, block.Ⴐ, new BitWriter(block.kw, block.kx), 16, block.ky);
                        block.Ⴍ[block.Ⴀ] = 0;
                    }
                }
            }
            else
            {
                decoder.wz.xg(state.Ⴓ, state.Ⴅ, state.ld[0].kr, state.ld[0].ks, state.Ⴍ, state.Ⴀ, new BitWriter(state.Ⴈ.su), state.Ⴈ.sp, state.lc, 0);
            }

            // Runs on every path that did not return. 256 is 16 × 16, the 16-entry span per block
            // shown by Array.Clear, so this call starts at block 16, just as lc index 16 does.
            decoder.wz.Ⴈ(state.Ⴓ, state.Ⴅ + 256, state.ld[16].kr, state.ld[16].ks, state.Ⴍ, state.Ⴀ + 256, new BitWriter(state.Ⴈ.sv), new BitWriter(state.Ⴈ.sw), state.Ⴈ.st, state.lc, 16);
        }

        internal static int ReadDeltaQ(StringCodec reader, int previous, ref int updated)
        {
            int value = 0;
            // A first flag says whether a value is present, and without it the result is 0. ႷႰ
            // then reads the magnitude, and a second flag negates it.
            if (Ⴜ(reader, 128) != 0)
            {
                value = ႷႰ(reader, 4);
                if (Ⴜ(reader, 128) != 0)
                {
                    value = -value;
                }
            }

            // updated is only ever set to 1 and never cleared, so the caller must reset it. For
            // example, a previous value of 3 read as -5 sets it, while a repeat of 3 leaves it as
            // passed in.
            if (value != previous)
            {
                updated = 1;
            }
            return value;
        }
    }
}
