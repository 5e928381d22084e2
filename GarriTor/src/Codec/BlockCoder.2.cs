/*
 * Sets up per-block context entries and decides, per macroblock and per slice, which coding path
 * to take and which counters to update. InitContexts points 25 entries of block.Ⴃ at fixed offsets
 * into shared block buffers; run it before any decode so those pointers are valid.
 * DecodeMacroblock always works on the entry of table.lr selected by table.Ⴅ, and branches on its
 * ErrorPolicy and Stage2 values. DecodeSliceData compares two candidate costs, each rounded rate
 * times a weight plus weighted distortion, and applies the cheaper path. Both methods accumulate
 * statistics into state.
 */
namespace Codec
{
    internal static partial class BlockCoder
    {
        public static void InitContexts(BlockState block)
        {
            // Entries 0 to 15 form a 4x4 grid with a stride of 64 per row and 4 per column; row 1,
            // col 2 gives index 6 at offset Ⴐ + 64 + 8 = 72.
            for (int row = 0; row < 4; row++)
            {
                for (int col = 0; col < 4; col++)
                {
                    block.Ⴃ[row * 4 + col].Ⴗ = block.Ⴄ;
                    block.Ⴃ[row * 4 + col].Ⴃ = block.Ⴐ + row * 4 * 16 + col * 4;
                }
            }
            // Entries 16 to 19 use stride 32 per row starting at 256; row 1, col 1 gives index 19
            // at 256 + 32 + 4 = 292.
            for (int row = 0; row < 2; row++)
            {
                for (int col = 0; col < 2; col++)
                {
                    block.Ⴃ[16 + row * 2 + col].Ⴗ = block.Ⴄ;
                    block.Ⴃ[16 + row * 2 + col].Ⴃ = block.Ⴐ + 256 + row * 4 * 8 + col * 4;
                }
            }
            // Entries 20 to 23 use the same 2x2 layout starting at 320, and entry 24 takes the
            // single slot at 384.
            for (int row = 0; row < 2; row++)
            {
                for (int col = 0; col < 2; col++)
                {
                    block.Ⴃ[20 + row * 2 + col].Ⴗ = block.Ⴄ;
                    block.Ⴃ[20 + row * 2 + col].Ⴃ = block.Ⴐ + 320 + row * 4 * 8 + col * 4;
                }
            }
            block.Ⴃ[24].Ⴗ = block.Ⴄ;
            block.Ⴃ[24].Ⴃ = block.Ⴐ + 384;
            // Every one of the 25 entries gets the same mw value and its own 16-wide slice of Ⴓ;
            // entry 24 starts at Ⴓ + 384.
            for (int index = 0; index < 25; index++)
            {
                block.Ⴃ[index].Ⴅ = block.mw;
                block.Ⴃ[index].Ⴄ = block.Ⴓ + index * 16;
            }
        }

        public static int DecodeMacroblock(EncoderState state, BlockState block, ContextSlot[] slots, ref int bits, int x, int y)
        {
            int cost = 0;
            CoefficientTable table = block.Ⴅ;
            int residualBits = 0;
            int headerBits = 0;
            // Cleared first so the later tests of ႳႠ see only what is set during this call.
            block.ႳႠ = 0;

            if (table.lz != 0)
            {
                block.ႳႼ = state.cew[(int)table.lr[table.Ⴅ].Ⴐ.Ⴅ];
            }
            else
            {
                block.ႳႼ = state.cax.ႠႨ;
            }

            // predictedBits goes into ccn and residualBits into ccp; cost is also passed by
            // reference and is what the method returns.
            int predictedBits = Ⴃ(state, block, x, y, ref cost, ref headerBits, ref residualBits);
            state.ccn += predictedBits;
            state.ccp += residualBits;

            if ((table.lz != 0 || state.ႠႳ != 0)
                && state.ႤႣႣ != 0
                && table.lr[table.Ⴅ].Ⴐ.Ⴅ == 1
                && (table.lr[table.Ⴅ].Ⴐ.Ⴍ != ErrorPolicy.Warn || table.lr[table.Ⴅ].Ⴐ.Ⴀ != Stage2.Render))
            {
                table.lr[table.Ⴅ].Ⴐ.Ⴅ = 0;
            }

            if (state.ႠႳ != 0
                && table.lr[table.Ⴅ].Ⴐ.Ⴀ == Stage2.Render
                && table.lr[table.Ⴅ].Ⴐ.Ⴍ != ErrorPolicy.Warn)
            {
                state.ႭႼ = BitstreamLimits.Ⴈ;
            }
            else
            {
                state.ႭႼ = 0;
            }

            CopyBandParameters(ref state, block);
            // Tallies one count per ErrorPolicy value, using the enum as the array index.
            state.cel[(int)table.lr[table.Ⴅ].Ⴐ.Ⴍ]++;

            // A nonzero policy takes the prediction path; policy zero takes the event path further
            // down.
            if ((int)table.lr[table.Ⴅ].Ⴐ.Ⴍ != 0)
            {
                CharTable predicted = new CharTable();
                CharTable neighbourA = new CharTable();
                CharTable neighbourB = new CharTable();
                int[] candidates = new int[4];
                ArrayHelpers.Ⴗ(table, table.lr, table.Ⴅ, neighbourA, neighbourB, predicted, candidates, (int)table.lr[table.Ⴅ].Ⴐ.Ⴍ, state.cau.qo);
                ArrayHelpers.ႥႤ(table, state.cau.ႷႠ);

                int referenceIndex;
                // The reference picture follows the policy: Warn uses pv, Retry uses Ⴓ, and any
                // other nonzero policy uses pw.
                if (table.lr[table.Ⴅ].Ⴐ.Ⴍ == ErrorPolicy.Warn)
                {
                    referenceIndex = state.cau.pv;
                }
                else if (table.lr[table.Ⴅ].Ⴐ.Ⴍ == ErrorPolicy.Retry)
                {
                    referenceIndex = state.cau.Ⴓ;
                }
                else
                {
                    referenceIndex = state.cau.pw;
                }

                // x drives the first reader, while y drives both the second and the third.
                table.lq.th.ႠႤ(new BitReader(state.cau.ps[referenceIndex].th, x));
                table.lq.tj.ႠႤ(new BitReader(state.cau.ps[referenceIndex].tj, y));
                table.lq.tk.ႠႤ(new BitReader(state.cau.ps[referenceIndex].tk, y));

                // Flush tallies every one of the 16 entries whose opcode is Compare, while Output
                // tallies only entry 0. Each difference is halved with an arithmetic shift and
                // offset by 1023; a difference of 6 lands at 1026 and one of -3 at 1021.
                if (table.lr[table.Ⴅ].Ⴐ.Ⴀ == Stage2.Flush)
                {
                    for (int index = 0; index < 16; index++)
                    {
                        if (table.lo[index].ll.Ⴗ == Opcode.Compare)
                        {
                            state.cdl[0][1023 + ((table.lo[index].ll.Ⴀ.Ⴃ.Ⴍ - predicted.Ⴍ) >> 1)]++;
                            state.cdl[1][1023 + ((table.lo[index].ll.Ⴀ.Ⴃ.Ⴗ - predicted.Ⴗ) >> 1)]++;
                        }
                    }
                }
                else if (table.lr[table.Ⴅ].Ⴐ.Ⴀ == Stage2.Output)
                {
                    state.cdl[0][1023 + ((table.lo[0].ll.Ⴀ.Ⴃ.Ⴍ - predicted.Ⴍ) >> 1)]++;
                    state.cdl[1][1023 + ((table.lo[0].ll.Ⴀ.Ⴃ.Ⴗ - predicted.Ⴗ) >> 1)]++;
                }

                if (block.ႳႠ != 0)
                {
                    ႭႳ(block);
                }
                else if (table.lr[table.Ⴅ].Ⴐ.lb != 0)
                {
                    ProcessMacroblock(state.cft, block);
                    if (state.cau.ႷႥ == 0)
                    {
                        table.lr[table.Ⴅ].Ⴐ.Ⴗ = 0;
                    }
                }
            }
            else
            {
                // Policy zero runs the same sequence as the slice paths: prediction events, then
                // coefficients for Encode or block events otherwise, then the coefficient count.
                RaisePredictionEvents(state.cft, block);
                if (table.lr[table.Ⴅ].Ⴐ.Ⴀ == Stage2.Encode)
                {
                    ApplyCoefficients(state.cft, block);
                }
                else
                {
                    RaiseBlockEvents(state.cft, block);
                }
                CountBlockCoefficients(ref state, block);
            }

            // Only this path calls ႠႭ; when ႳႠ is set, one of the two branches below runs instead.
            if (block.ႳႠ == 0)
            {
                ႠႭ(ref state, table, slots, ref bits);
                return cost;
            }

            // With ႷႥ set, Ⴓ becomes 1 only for Encode or Flush, Ⴗ is set, and the row buffers are
            // cleared; otherwise the slice is processed and Ⴗ is cleared. Each branch bumps its
            // own counter.
            if (state.cau.ႷႥ != 0)
            {
                if (table.lr[table.Ⴅ].Ⴐ.Ⴀ == Stage2.Encode || table.lr[table.Ⴅ].Ⴐ.Ⴀ == Stage2.Flush)
                {
                    table.lr[table.Ⴅ].Ⴐ.Ⴓ = 1;
                }
                else
                {
                    table.lr[table.Ⴅ].Ⴐ.Ⴓ = 0;
                }
                table.lr[table.Ⴅ].Ⴐ.Ⴗ = 1;
                state.ႤႤႨ++;
                ClearRowBuffers(table);
            }
            else
            {
                ProcessSlice(state, table, slots, ref bits);
                table.lr[table.Ⴅ].Ⴐ.Ⴗ = 0;
                state.ႤႤႼ++;
            }
            return cost;
        }

        public static int DecodeSliceData(EncoderState state, BlockState block, ContextSlot[] slots, ref int bits)
        {
            int total = 0;
            int firstCost = 0;
            int secondCost = 0;
            Opcode[] savedTypes = new Opcode[16];
            int firstBits = 0;
            int secondBits = 0;
            int thirdBits = 0;
            int firstExtra = 0;
            int secondExtra = 0;
            int thirdExtra = 0;
            int firstAux = 0;
            int secondAux = 0;
            int thirdAux = 0;
            // The policy is forced to Ignore before any candidate is tried.
            block.Ⴅ.lr[block.Ⴅ.Ⴅ].Ⴐ.Ⴍ = ErrorPolicy.Ignore;

            if (state.cen.Ⴄ != 0)
            {
                // The 16 opcodes are saved right after ႷႣ and restored if the first candidate
                // wins, so it is applied with the types as they stood then rather than after ႷႨ
                // and ႷႳ ran. thirdBits is always counted.
                firstCost = ႷႣ(state, block, ref firstBits, ref firstAux, ref firstExtra);
                for (int index = 0; index < 16; index++)
                {
                    savedTypes[index] = block.Ⴅ.lo[index].ll.Ⴗ;
                }
                secondCost = ႷႨ(ref state, block, ref secondBits, ref secondAux, ref secondExtra);
                ႷႳ(ref state, block, ref thirdBits, ref thirdAux, ref thirdExtra);
                RaisePredictionEvents(null, block);
                total += thirdBits;
                // A tie goes to the second candidate. Only this branch adds to the returned total,
                // so the other two branches return 0.
                if (firstCost < secondCost)
                {
                    total += firstBits;
                    block.Ⴅ.lr[block.Ⴅ.Ⴅ].Ⴐ.Ⴀ = Stage2.Encode;
                    for (int index = 0; index < 16; index++)
                    {
                        block.Ⴅ.lo[index].ll.Ⴗ = savedTypes[index];
                    }
                    ApplyCoefficients(null, block);
                    state.ccn += firstCost;
                }
                else
                {
                    RaiseBlockEvents(null, block);
                    total += secondBits;
                }
            }
            else if (state.ႨႣ == 2)
            {
                int rate = 0;
                int distortion = 0;
                Stage2 bestMode = Stage2.Input;
                secondCost = BitstreamLimits.bzo;
                // Tries each Stage2 value from Input up to integer 3. Strict comparison keeps the
                // earliest mode on a tie.
                for (Stage2 mode = Stage2.Input; (int)mode <= 3; mode++)
                {
                    block.Ⴅ.lr[block.Ⴅ.Ⴅ].Ⴐ.Ⴀ = mode;
                    ArrayHelpers.ii.Invoke(block.Ⴅ);
                    distortion = (int)state.cft.Ⴗ.chc.Invoke(new BitReader(block.mx.th), block.mx.td, new BitReader(block.Ⴅ.Ⴗ, block.Ⴅ.Ⴈ), 16, int.MaxValue);
                    rate = block.nl[(int)block.Ⴅ.lt][(int)mode];
                    // The rate product is rounded by adding 128 and shifting by 8. With rate 10,
                    // ႳႨ 300, ႳႳ 2 and distortion 50, this gives (3128 >> 8) + 100 = 12 + 100 =
                    // 112.
                    int modeCost = ((128 + rate * block.ႳႨ) >> 8) + block.ႳႳ * distortion;
                    if (secondCost > modeCost)
                    {
                        secondCost = modeCost;
                        bestMode = mode;
                    }
                }

                EstimateSliceBits(state.cft, block, ref rate, ref distortion);
                // secondCost starts at bzo and only falls, so a firstCost of bzo can never win the
                // strict comparison below.
                if (distortion == BitstreamLimits.bzo)
                {
                    firstCost = BitstreamLimits.bzo;
                }
                else
                {
                    firstCost = ((128 + rate * block.ႳႨ) >> 8) + block.ႳႳ * distortion;
                }

                // When the first candidate wins, Stage2 becomes Encode; otherwise the best mode
                // from the loop is stored. Either way, the winning cost is added to ccn.
                if (firstCost < secondCost)
                {
                    block.Ⴅ.lr[block.Ⴅ.Ⴅ].Ⴐ.Ⴀ = Stage2.Encode;
                    ApplyCoefficients(state.cft, block);
                    state.ccn += firstCost;
                }
                else
                {
                    block.Ⴅ.lr[block.Ⴅ.Ⴅ].Ⴐ.Ⴀ = bestMode;
                    RaiseBlockEvents(state.cft, block);
                    state.ccn += secondCost;
                }
            }
            else
            {
                // Any other ႨႣ value skips the cost comparison and takes the mode chosen by
                // FindBestIntraMode.
                FindBestIntraMode(block);
                RaisePredictionEvents(state.cft, block);
            }

            // All three branches end by counting coefficients and calling ႠႭ.
            CountBlockCoefficients(ref state, block);
            ႠႭ(ref state, block.Ⴅ, slots, ref bits);
            return total;
        }
    }
}
