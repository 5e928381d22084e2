/*
 * Decodes the macroblocks of a slice. DecodeSlice walks rows and columns over the macroblock array
 * held in context.Ⴐ.qe, and for each position calls either Ⴄ or DecodeMacroblock. Both methods run
 * as a loop over an integer state, and many transitions take the next state from an entry of a
 * shared static table, so the path is not fixed by the literals alone. DecodeSlice writes each
 * row's vertical bounds into context.Ⴃ.ႳႭ and ႳႣ, and DecodeMacroblock reads them back from there
 * and adds horizontal bounds from the column. DecodeMacroblock then builds motion vectors for the
 * whole macroblock or for its partitions, clamps or flags them against those bounds, and passes
 * them to motionSink.ႷႷ or to the Ⴓ entries of macroblocks[mbIndex].
 */
namespace Codec
{
    using System;
    using Codec;

    internal static partial class BlockReconstructor
    {
        /// <summary>
        /// A first loop over state sets up locals, the horizontal and vertical bounds, mode and
        /// prediction. It either returns or assigns step, and step is the only link to the second
        /// loop. The second loop runs the branch chosen by prediction or mode and returns from one
        /// of its terminal steps. The row parameter is not read; the vertical bounds come from
        /// context.Ⴃ instead.
        /// </summary>
        public static void DecodeMacroblock(ref DecodeContext context, ContextNode[] macroblocks, int mbIndex, SliceState sliceState, int row, int column)
        {
            // Every working value is declared up front because each one is assigned in one state
            // and read in later states.
            CharTable zeroVector = null;
            Granule bitReader = null;
            ArrayCopier[] vectorCodes = null;
            int blockStride = 0;
            CharTable motionVector = null;
            IPictureSink motionSink = null;
            int minX = 0;
            int maxX = 0;
            int minY = 0;
            int maxY = 0;
            int[] neighbourIndices = null;
            byte[] neighbourFlags = null;
            CharTable predictorA = null;
            CharTable predictorB = null;
            CharTable predictorC = null;
            int partitionType = 0;
            int partitionCount = 0;
            int partition = 0;
            MotionBlock block = null;
            CharTable blockVector = null;
            int blockPosition = 0;
            int contextIndex = 0;
            byte[][] tables = null;
            int tableIndex = 0;
            int entryIndex = 0;
            uint remaining = 0;
            int blockIndex = 0;
            ErrorPolicy mode = default(ErrorPolicy);
            Stage2 prediction = default(Stage2);
            Opcode blockMode = default(Opcode);
            Stage2 blockPrediction = default(Stage2);
            // These arrays are shared static tables, and their entries supply many of the next
            // state and step numbers below.
            char[] lookupChars = CharLookup.Table;
            byte[] scanBytes = ScanTables.ႨႤ;
            byte[] regionBytes = Region.ScratchBuffer;
            char[] vectorChars = CharTable.Ⴈ;
            byte[] aacBytes = GarriTor.Encoder.AacAccessUnitTool.ႰႳ;
            int[] indexValues = IndexTables.Ⴃ;
            byte[] timingBytes = GarriTor.Timing.StopWatch.ႥႥ;
            byte[] bufferBytes = Buffers.ႨႭ;
            char[] textChars = TextTables.ႨႠ;
            int[] metricValues = GarriTor.Decoder.H264Metrics.ႭႣ;
            byte[] soundBytes = GarriTor.MP4Toolkit.QtSoundDescriptionV1.ႭႷ;
            byte[] languageBytes = GarriTor.Helpers.Language.LanguageCode.ႥႰ;
            byte[] fragmentBytes = GarriTor.MP4Toolkit.MovieFragmentRandomAccessBox.ႰႥ;
            // There is no case 3, so the first pass takes the default branch, which sets
            // bitReader, zeroVector and vectorCodes for later states.
            int state = 3;
            // step stays negative while setup runs; the first loop ends as soon as a state gives
            // step a non-negative value.
            int step = -1;
            while (step < 0)
            {
                switch (state)
                {
                    // Adds a 128 margin past the last column. For example, with 10 columns at
                    // column 9, maxX is 0 and becomes 128. A zero context.Ⴃ.ma goes straight to
                    // state 14 and skips the ႷႷ call in state 16.
                    case 0:
                    case 20:
                        maxX += 128;
                        state = context.Ⴃ.ma == 0 ? 14 : 16;
                        break;

                    // Widens the vertical range by 128 on each side. context.Ⴃ holds the unwidened
                    // values, so for row 0 of 4 rows, 0 and 384 become -128 and 512. Clearing
                    // sliceState.Ⴈ here lets the |= in step 27 start from zero.
                    case 1:
                        minY -= 128;
                        maxY += 128;
                        sliceState.Ⴈ = 0;
                        state = textChars[474] - 21953;
                        break;

                    // Reached only when Ⴜ in state 8 returns non-zero. It adds 1 plus Ⴜ(bitReader,
                    // context.xv) to the value state 22 stored in sliceState.Ⴍ.
                    case 2:
                        sliceState.Ⴍ = (ErrorPolicy)((int)sliceState.Ⴍ + (1 + Ⴜ(bitReader, (int)context.xv)));
                        state = languageBytes[82] - 77;
                        break;

                    // maxX is the span from this column to the last one, stored unwidened in
                    // context.Ⴃ.ႳႳ. With ႷႭ of 10 and column 2, it is (10-1-2)*16<<3 = 896, which
                    // becomes 1024 in state 0/20.
                    case 4:
                    case 17:
                        minX -= 128;
                        context.Ⴃ.ႳႳ = maxX = (context.Ⴐ.ႷႭ - 1 - column) * 16 << 3;
                        state = soundBytes[56] / 2;
                        break;

                    // Mode 0 skips neighbour prediction and enters the second loop at step 80. Any
                    // other mode first prepares predictors in state 19.
                    case 5:
                        if ((int)mode == 0)
                        {
                            step = 80;
                        }
                        else
                        {
                            state = 19;
                        }
                        break;

                    // These are the unwidened vertical bounds that DecodeSlice stored for the
                    // current row.
                    case 6:
                        minY = context.Ⴃ.ႳႭ;
                        maxY = context.Ⴃ.ႳႣ;
                        state = 1;
                        break;

                    // When context.Ⴐ.ႷႥ is zero, sliceState.Ⴗ is set to 0 instead of taking the
                    // value that state 21 would read.
                    case 7:
                        sliceState.Ⴗ = 0;
                        state = 22;
                        break;

                    // predictorC is added component by component in steps 61, 89, 92 and 86 to a
                    // vector produced by ႷႣ.
                    case 8:
                        predictorC = new CharTable();
                        state = Ⴜ(bitReader, (int)context.xu) != 0 ? 2 : fragmentBytes[61];
                        break;

                    // ArrayHelpers.Ⴗ receives all three predictors, neighbourIndices, sliceState.Ⴍ
                    // and context.Ⴐ.qo. Steps 62 and 90 later use predictorA and predictorB.
                    case 9:
                        ArrayHelpers.Ⴗ(context.Ⴃ, macroblocks, mbIndex, predictorA, predictorB, predictorC, neighbourIndices, (int)sliceState.Ⴍ, context.Ⴐ.qo);
                        state = 10;
                        break;

                    // kz derives neighbourFlags from neighbourIndices before ႷႥ takes the flags.
                    // sliceState.Ⴄ is reset to Stage2.Input here, and step 36 can overwrite it on
                    // a later path.
                    case 10:
                        ArrayHelpers.kz(neighbourFlags, neighbourIndices);
                        sliceState.Ⴄ = Stage2.Input;
                        sliceState.Ⴀ = prediction = ႷႥ(bitReader, neighbourFlags, 0);
                        state = 13;
                        break;

                    // minX is minus the column offset and is stored unwidened in context.Ⴃ.ႳႨ.
                    // Column 2 gives -(32<<3) = -256, which state 4/17 lowers to -384.
                    case 12:
                        context.Ⴃ.ႳႨ = minX = -(column * 16 << 3);
                        state = metricValues[134] - 56816;
                        break;

                    // Maps prediction to the first step of the second loop. Mux uses predictorA,
                    // Demux predictorB, Render the zero vector, Output a vector from ႷႣ plus
                    // predictorC, and Flush a per-partition decode. Any other value returns
                    // without calling the sink.
                    case 13:
                        switch (prediction)
                        {
                            case Stage2.Mux:
                                step = 62;
                                break;

                            case Stage2.Demux:
                                step = 90;
                                break;

                            case Stage2.Render:
                                step = 100;
                                break;

                            case Stage2.Output:
                                step = 61;
                                break;

                            case Stage2.Flush:
                                step = 19;
                                break;

                            default:
                                state = 18;
                                break;
                        }
                        break;

                    case 14:
                        state = context.Ⴐ.ႷႥ != 0 ? 21 : 7;
                        break;

                    // motionVector is the Ⴃ member of the same sliceState.Ⴃ object that serves as
                    // motionSink.
                    case 15:
                        blockStride = context.Ⴐ.ႷႣ;
                        motionVector = (CharTable)sliceState.Ⴃ.Ⴃ;
                        motionSink = (IPictureSink)sliceState.Ⴃ;
                        state = 6;
                        break;

                    case 16:
                        ႷႷ(bitReader, sliceState, context.Ⴃ);
                        state = 14;
                        break;

                    // Exit for an unlisted prediction; no vector reaches motionSink.
                    case 18:
                        return;

                    // Four slots each, as passed to ArrayHelpers.Ⴗ and kz in states 9 and 10.
                    case 19:
                        neighbourIndices = new int[4];
                        neighbourFlags = new byte[4];
                        predictorA = new CharTable();
                        predictorB = new CharTable();
                        state = languageBytes[105] - 136;
                        break;

                    // The value of Ⴜ(bitReader, context.xw) is truncated to a byte.
                    case 21:
                        sliceState.Ⴗ = (byte)Ⴜ(bitReader, (int)context.xw);
                        state = languageBytes[100] - 88;
                        break;

                    // mode is kept both locally and in sliceState.Ⴍ. State 5 tests it right away,
                    // before state 2 can add to the sliceState copy.
                    case 22:
                        sliceState.Ⴍ = mode = (ErrorPolicy)Ⴜ(bitReader, (int)context.xt);
                        state = 5;
                        break;

                    // The entry state: the initial state 3 lands here.
                    default:
                        zeroVector = new CharTable();
                        bitReader = (Granule)context.Ⴅ;
                        vectorCodes = (ArrayCopier[])context.Ⴐ.qv.ry;
                        state = bufferBytes[267] - 82;
                        break;
                }
            }
            // Each step runs one action and picks the next step, or it returns. Steps that only
            // call ႷႰ(motionSink) on one entry of macroblocks[mbIndex].Ⴓ form chains over entries
            // 0 to 15. The chains that end at steps 47, 72, 78 or 97 finish on entry 15 and
            // return.
            while (true)
            {
                switch (step)
                {
                    // Opcode.Return source: the partition vector is given the vector of the
                    // ArrayHelpers.ႤႥ neighbour at blockPosition.
                    case 0:
                        blockVector.Ⴜ(ArrayHelpers.ႤႥ(macroblocks, mbIndex, blockPosition).Ⴀ.Ⴃ);
                        step = scanBytes[82] - 79;
                        break;

                    case 1:
                        macroblocks[mbIndex].Ⴓ[2].Ⴀ.ႷႰ(motionSink);
                        step = 14;
                        break;

                    // Zero source: the partition vector is given zeroVector and then checked
                    // against the bounds in step 27.
                    case 2:
                        blockVector.Ⴜ(zeroVector);
                        step = 27;
                        break;

                    // Counts blockIndex through entries 0 to 15 together with step 87. At 16 the
                    // loop leaves through a table-chosen step.
                    case 4:
                        step = ++blockIndex < 16 ? 87 : soundBytes[143] - 59;
                        break;

                    case 5:
                    case 69:
                        macroblocks[mbIndex].Ⴓ[12].Ⴀ.ႷႰ(motionSink);
                        step = 21;
                        break;

                    case 6:
                        macroblocks[mbIndex].Ⴓ[8].Ⴀ.ႷႰ(motionSink);
                        step = vectorChars[267] - 22998;
                        break;

                    // blockPrediction goes into sliceState.Ⴀ, the same field that state 10 fills
                    // with prediction. Step 91 tests it.
                    case 7:
                        sliceState.Ⴀ = blockPrediction = (Stage2)Ⴐ(bitReader, context.Ⴐ.qv.Ⴀ, 0);
                        step = metricValues[203] - 3892;
                        break;

                    case 8:
                        macroblocks[mbIndex].Ⴓ[7].Ⴀ.ႷႰ(motionSink);
                        step = 6;
                        break;

                    case 9:
                        macroblocks[mbIndex].Ⴓ[3].Ⴀ.ႷႰ(motionSink);
                        step = regionBytes[263] - 224;
                        break;

                    case 10:
                        macroblocks[mbIndex].Ⴓ[2].Ⴀ.ႷႰ(motionSink);
                        step = 9;
                        break;

                    case 11:
                        macroblocks[mbIndex].Ⴓ[10].Ⴀ.ႷႰ(motionSink);
                        step = indexValues[297] - 41884;
                        break;

                    // Moves to the next row of tables once a row of 16 entries is used up. It
                    // restarts at entry 0 and goes to the countdown in step 65 without writing.
                    case 12:
                        tableIndex++;
                        entryIndex = 0;
                        step = 65;
                        break;

                    case 13:
                        macroblocks[mbIndex].Ⴓ[1].Ⴀ.ႷႰ(motionSink);
                        step = 39;
                        break;

                    case 14:
                        macroblocks[mbIndex].Ⴓ[3].Ⴀ.ႷႰ(motionSink);
                        step = soundBytes[227] - 30;
                        break;

                    case 15:
                        macroblocks[mbIndex].Ⴓ[2].Ⴀ.ႷႰ(motionSink);
                        step = bufferBytes[232] - 76;
                        break;

                    case 16:
                        step = vectorChars[113] - 60541;
                        break;

                    case 17:
                        macroblocks[mbIndex].Ⴓ[12].Ⴀ.ႷႰ(motionSink);
                        step = metricValues[4] - 2059;
                        break;

                    case 18:
                        macroblocks[mbIndex].Ⴓ[9].Ⴀ.ႷႰ(motionSink);
                        step = 43;
                        break;

                    // partitionType, read through Ⴗ with ArrayHelpers.ka and jv, selects
                    // partitionCount from ju. It later indexes BlockScanOrder, BlockSizes and
                    // CoefficientTables, so it must lie within all four arrays.
                    case 19:
                        partitionType = Ⴗ(bitReader, ArrayHelpers.ka, ArrayHelpers.jv, 0);
                        partitionCount = ArrayHelpers.ju[partitionType];
                        step = lookupChars[71] - 44620;
                        break;

                    case 20:
                        macroblocks[mbIndex].Ⴓ[10].Ⴀ.ႷႰ(motionSink);
                        step = 77;
                        break;

                    case 21:
                        macroblocks[mbIndex].Ⴓ[13].Ⴀ.ႷႰ(motionSink);
                        step = 67;
                        break;

                    case 22:
                        macroblocks[mbIndex].Ⴓ[4].Ⴀ.ႷႰ(motionSink);
                        step = timingBytes[18];
                        break;

                    case 23:
                        macroblocks[mbIndex].Ⴓ[14].Ⴀ.ႷႰ(motionSink);
                        step = 47;
                        break;

                    case 24:
                        macroblocks[mbIndex].Ⴓ[12].Ⴀ.ႷႰ(motionSink);
                        step = 32;
                        break;

                    case 25:
                        macroblocks[mbIndex].Ⴓ[4].Ⴀ.ႷႰ(motionSink);
                        step = 82;
                        break;

                    case 26:
                        macroblocks[mbIndex].Ⴓ[8].Ⴀ.ႷႰ(motionSink);
                        step = 54;
                        break;

                    // Unlike steps 62 and 90, a partition vector is not clamped. Any component
                    // outside the bounds sets sliceState.Ⴈ to 1, and the |= keeps a 1 left by an
                    // earlier partition. remaining is how many Ⴓ entries this partition fills.
                    case 27:
                        sliceState.Ⴈ |= (byte)(blockVector.Ⴗ < minX ? 1 : 0);
                        sliceState.Ⴈ |= (byte)(blockVector.Ⴗ > maxX ? 1 : 0);
                        sliceState.Ⴈ |= (byte)(blockVector.Ⴍ < minY ? 1 : 0);
                        sliceState.Ⴈ |= (byte)(blockVector.Ⴍ > maxY ? 1 : 0);
                        remaining = BlockSizes[partitionType];
                        tables = CoefficientTables;
                        step = 85;
                        break;

                    case 28:
                        macroblocks[mbIndex].Ⴓ[13].Ⴀ.ႷႰ(motionSink);
                        step = lookupChars[231] - 49137;
                        break;

                    case 29:
                        macroblocks[mbIndex].Ⴓ[9].Ⴀ.ႷႰ(motionSink);
                        step = 20;
                        break;

                    // Runs after the last partition: motionVector.Ⴜ is given the vector of entry
                    // 15.
                    case 30:
                        motionVector.Ⴜ(macroblocks[mbIndex].Ⴓ[15].Ⴀ.Ⴃ);
                        step = regionBytes[106] + 69;
                        break;

                    // blockMode selects where the partition vector comes from. Return goes to step
                    // 0, the other listed opcodes go to table-chosen steps, and the default goes
                    // through step 16. Steps 35, 2 and 92/86 are the other sources, and all of
                    // them end at step 27.
                    case 31:
                        switch (blockMode)
                        {
                            case Opcode.Return:
                                step = 0;
                                break;

                            case Opcode.Push:
                                step = soundBytes[197] - 124;
                                break;

                            case Opcode.Pop:
                                step = regionBytes[37];
                                break;

                            case Opcode.Compare:
                                step = soundBytes[143] + soundBytes[161];
                                break;

                            default:
                                step = 16;
                                break;
                        }
                        break;

                    case 32:
                        macroblocks[mbIndex].Ⴓ[13].Ⴀ.ႷႰ(motionSink);
                        step = 45;
                        break;

                    case 33:
                        macroblocks[mbIndex].Ⴓ[7].Ⴀ.ႷႰ(motionSink);
                        step = 26;
                        break;

                    // Advances within one row of 16 entries; at 16 it leaves through a
                    // table-chosen step.
                    case 34:
                        step = ++entryIndex < 16 ? 65 : aacBytes[23] - 173;
                        break;

                    case 35:
                        blockVector.Ⴜ(ArrayHelpers.Ⴃ(macroblocks, mbIndex, blockPosition, blockStride).Ⴀ.Ⴃ);
                        step = 27;
                        break;

                    // Common exit of the mode-0 path. sliceState.Ⴄ comes from ႷႤ with
                    // context.Ⴐ.qv.Ⴄ, and the method returns without calling motionSink.
                    case 36:
                        sliceState.Ⴄ = (Stage2)ႷႤ(bitReader, context.Ⴐ.qv.Ⴄ, 0);
                        return;

                    // blockMode is also stored in block.Ⴗ, so it travels with the block into every
                    // Ⴓ entry that step 71 fills.
                    case 37:
                        block.Ⴗ = blockMode = (Opcode)ႷႨ(bitReader, ArrayHelpers.js[contextIndex], 0);
                        step = regionBytes[243] - 149;
                        break;

                    case 38:
                        macroblocks[mbIndex].Ⴓ[5].Ⴀ.ႷႰ(motionSink);
                        step = regionBytes[147] + 46;
                        break;

                    case 39:
                        macroblocks[mbIndex].Ⴓ[2].Ⴀ.ႷႰ(motionSink);
                        step = lookupChars[178] - 22031;
                        break;

                    case 40:
                        macroblocks[mbIndex].Ⴓ[11].Ⴀ.ႷႰ(motionSink);
                        step = 93;
                        break;

                    // Each of the 16 entries gets its own Ⴗ from Ⴍ with context.Ⴐ.qv.Ⴃ, counted by
                    // step 73.
                    case 41:
                        macroblocks[mbIndex].Ⴓ[blockIndex].Ⴗ = (Opcode)Ⴍ(bitReader, context.Ⴐ.qv.Ⴃ, 0);
                        step = 73;
                        break;

                    // Goes on to another partition while partition < partitionCount; after the
                    // last one it goes to step 30.
                    case 42:
                        step = ++partition < partitionCount ? soundBytes[146] - 62 : 30;
                        break;

                    case 43:
                        macroblocks[mbIndex].Ⴓ[10].Ⴀ.ႷႰ(motionSink);
                        step = vectorChars[255] - 48620;
                        break;

                    case 44:
                        macroblocks[mbIndex].Ⴓ[0].Ⴀ.ႷႰ(motionSink);
                        step = soundBytes[250] - 137;
                        break;

                    case 45:
                        macroblocks[mbIndex].Ⴓ[14].Ⴀ.ႷႰ(motionSink);
                        step = timingBytes[73] + 63;
                        break;

                    // contextIndex is computed from the two neighbour vectors at blockPosition
                    // (ႤႥ, and Ⴃ with blockStride). It indexes ArrayHelpers.js in step 37, so the
                    // value must fall inside js.
                    case 46:
                        contextIndex = ArrayHelpers.Ⴜ(ArrayHelpers.ႤႥ(macroblocks, mbIndex, blockPosition).Ⴀ.Ⴃ, ArrayHelpers.Ⴃ(macroblocks, mbIndex, blockPosition, blockStride).Ⴀ.Ⴃ);
                        step = scanBytes[51] / 3;
                        break;

                    case 47:
                        macroblocks[mbIndex].Ⴓ[15].Ⴀ.ႷႰ(motionSink);
                        return;

                    case 48:
                        macroblocks[mbIndex].Ⴓ[11].Ⴀ.ႷႰ(motionSink);
                        step = 17;
                        break;

                    case 49:
                        step = 28;
                        break;

                    case 50:
                        macroblocks[mbIndex].Ⴓ[3].Ⴀ.ႷႰ(motionSink);
                        step = 52;
                        break;

                    case 51:
                        macroblocks[mbIndex].Ⴓ[1].Ⴀ.ႷႰ(motionSink);
                        step = 10;
                        break;

                    case 52:
                        macroblocks[mbIndex].Ⴓ[4].Ⴀ.ႷႰ(motionSink);
                        step = 38;
                        break;

                    case 53:
                        macroblocks[mbIndex].Ⴓ[10].Ⴀ.ႷႰ(motionSink);
                        step = 40;
                        break;

                    case 54:
                        macroblocks[mbIndex].Ⴓ[9].Ⴀ.ႷႰ(motionSink);
                        step = aacBytes[58] + 44;
                        break;

                    case 55:
                        macroblocks[mbIndex].Ⴓ[5].Ⴀ.ႷႰ(motionSink);
                        step = 57;
                        break;

                    case 56:
                        macroblocks[mbIndex].Ⴓ[13].Ⴀ.ႷႰ(motionSink);
                        step = indexValues[271] - 22849;
                        break;

                    case 57:
                        macroblocks[mbIndex].Ⴓ[6].Ⴀ.ႷႰ(motionSink);
                        step = timingBytes[68] - 163;
                        break;

                    case 58:
                        macroblocks[mbIndex].Ⴓ[14].Ⴀ.ႷႰ(motionSink);
                        step = metricValues[10] - 15611;
                        break;

                    case 59:
                        macroblocks[mbIndex].Ⴓ[7].Ⴀ.ႷႰ(motionSink);
                        step = 66;
                        break;

                    case 60:
                        macroblocks[mbIndex].Ⴓ[3].Ⴀ.ႷႰ(motionSink);
                        step = 22;
                        break;

                    // Output: the vector from ႷႣ gets predictorC.Ⴍ added here and predictorC.Ⴗ in
                    // step 89. Step 84 then flags it instead of clamping it.
                    case 61:
                        ႷႣ(bitReader, motionVector, vectorCodes);
                        motionVector.Ⴍ += predictorC.Ⴍ;
                        step = 89;
                        break;

                    // Mux: predictorA is clamped into minX..maxX and minY..maxY before it reaches
                    // the sink, so sliceState.Ⴈ keeps the 0 set in state 1. For example, with minX
                    // of -384, an Ⴗ of -500 becomes -384.
                    case 62:
                        motionVector.Ⴜ(predictorA);
                        motionVector.Ⴗ = (short)(motionVector.Ⴗ < minX ? minX : motionVector.Ⴗ);
                        motionVector.Ⴗ = (short)(motionVector.Ⴗ > maxX ? maxX : motionVector.Ⴗ);
                        motionVector.Ⴍ = (short)(motionVector.Ⴍ < minY ? minY : motionVector.Ⴍ);
                        motionVector.Ⴍ = (short)(motionVector.Ⴍ > maxY ? maxY : motionVector.Ⴍ);
                        motionSink.ႷႷ(motionVector);
                        macroblocks[mbIndex].Ⴓ[0].Ⴀ.ႷႰ(motionSink);
                        step = 51;
                        break;

                    case 63:
                        macroblocks[mbIndex].Ⴓ[9].Ⴀ.ႷႰ(motionSink);
                        step = 11;
                        break;

                    case 64:
                        macroblocks[mbIndex].Ⴓ[4].Ⴀ.ႷႰ(motionSink);
                        step = 55;
                        break;

                    // remaining starts at BlockSizes[partitionType], and the first write in step
                    // 71 comes before the first decrement. A size of 4 for partition 1 writes
                    // entries 4 to 7 before moving on to step 42.
                    case 65:
                        step = --remaining != 0u ? 71 : 42;
                        break;

                    case 66:
                        macroblocks[mbIndex].Ⴓ[8].Ⴀ.ႷႰ(motionSink);
                        step = 63;
                        break;

                    case 67:
                        macroblocks[mbIndex].Ⴓ[14].Ⴀ.ႷႰ(motionSink);
                        step = 78;
                        break;

                    case 68:
                        macroblocks[mbIndex].Ⴓ[11].Ⴀ.ႷႰ(motionSink);
                        step = 5;
                        break;

                    case 70:
                        macroblocks[mbIndex].Ⴓ[6].Ⴀ.ႷႰ(motionSink);
                        step = lookupChars[181] - 572;
                        break;

                    // block.Ⴀ.ႷႷ is called with block's own Ⴀ.Ⴃ. Then the same MotionBlock object
                    // is passed to the Ⴓ entry named by tables[tableIndex][entryIndex], so every
                    // entry of a partition receives one shared block.
                    case 71:
                        block.Ⴀ.ႷႷ(block.Ⴀ.Ⴃ);
                        macroblocks[mbIndex].Ⴓ[tables[tableIndex][entryIndex]].Ⴜ(block);
                        step = 34;
                        break;

                    case 72:
                        macroblocks[mbIndex].Ⴓ[15].Ⴀ.ႷႰ(motionSink);
                        return;

                    // Counts blockIndex through entries 0 to 15 for step 41, then exits at step
                    // 36.
                    case 73:
                        step = ++blockIndex < 16 ? 41 : 36;
                        break;

                    case 74:
                        macroblocks[mbIndex].Ⴓ[8].Ⴀ.ႷႰ(motionSink);
                        step = 18;
                        break;

                    case 75:
                        macroblocks[mbIndex].Ⴓ[1].Ⴀ.ႷႰ(motionSink);
                        step = 15;
                        break;

                    case 76:
                        macroblocks[mbIndex].Ⴓ[7].Ⴀ.ႷႰ(motionSink);
                        step = 74;
                        break;

                    case 77:
                        macroblocks[mbIndex].Ⴓ[11].Ⴀ.ႷႰ(motionSink);
                        step = 24;
                        break;

                    case 78:
                        macroblocks[mbIndex].Ⴓ[15].Ⴀ.ႷႰ(motionSink);
                        return;

                    // Restarts blockIndex for the per-entry loop of steps 41 and 73.
                    case 79:
                        blockIndex = 0;
                        step = 41;
                        break;

                    // Start of the mode-0 path: blockIndex is reset for the clearing loop in steps
                    // 87 and 4.
                    case 80:
                        blockIndex = 0;
                        step = textChars[197] - 40514;
                        break;

                    // A new MotionBlock is made for each partition. blockVector is its Ⴀ.Ⴃ, so the
                    // vector sources act on this block's own vector. blockPosition comes from
                    // BlockScanOrder[partitionType][partition].
                    case 81:
                        block = new MotionBlock();
                        blockVector = (CharTable)block.Ⴀ.Ⴃ;
                        blockPosition = BlockScanOrder[partitionType][partition];
                        step = metricValues[185] - 42958;
                        break;

                    case 82:
                        macroblocks[mbIndex].Ⴓ[5].Ⴀ.ႷႰ(motionSink);
                        step = regionBytes[231] + 10;
                        break;

                    case 83:
                        macroblocks[mbIndex].Ⴓ[6].Ⴀ.ႷႰ(motionSink);
                        step = 76;
                        break;

                    // The first line assigns with = instead of |=, so sliceState.Ⴈ reflects only
                    // this vector. The vector is passed to the sink unclamped.
                    case 84:
                        sliceState.Ⴈ = (byte)(motionVector.Ⴗ < minX ? 1 : 0);
                        sliceState.Ⴈ |= (byte)(motionVector.Ⴗ > maxX ? 1 : 0);
                        sliceState.Ⴈ |= (byte)(motionVector.Ⴍ < minY ? 1 : 0);
                        sliceState.Ⴈ |= (byte)(motionVector.Ⴍ > maxY ? 1 : 0);
                        motionSink.ႷႷ(motionVector);
                        step = 95;
                        break;

                    // The first entry is partition * BlockSizes[partitionType] within row
                    // partitionType of CoefficientTables. For example, a size of 8 and partition 1
                    // start at entry 8.
                    case 85:
                        tableIndex = partitionType;
                        entryIndex = partition * BlockSizes[partitionType];
                        step = 71;
                        break;

                    // Finishes the ႷႣ-plus-predictorC sum that step 92 starts, by adding Ⴗ.
                    case 86:
                        blockVector.Ⴗ += predictorC.Ⴗ;
                        step = 27;
                        break;

                    // In mode 0, each entry's vector is given zeroVector.
                    case 87:
                        macroblocks[mbIndex].Ⴓ[blockIndex].Ⴀ.Ⴃ.Ⴜ(zeroVector);
                        step = 4;
                        break;

                    case 88:
                        macroblocks[mbIndex].Ⴓ[6].Ⴀ.ႷႰ(motionSink);
                        step = vectorChars[193] - 13875;
                        break;

                    // Finishes step 61's sum by adding predictorC.Ⴗ.
                    case 89:
                        motionVector.Ⴗ += predictorC.Ⴗ;
                        step = 84;
                        break;

                    // Demux: the same clamping as step 62, using predictorB. The ႷႰ chain then
                    // continues from entry 1 at step 75.
                    case 90:
                        motionVector.Ⴜ(predictorB);
                        motionVector.Ⴗ = (short)(motionVector.Ⴗ < minX ? minX : motionVector.Ⴗ);
                        motionVector.Ⴗ = (short)(motionVector.Ⴗ > maxX ? maxX : motionVector.Ⴗ);
                        motionVector.Ⴍ = (short)(motionVector.Ⴍ < minY ? minY : motionVector.Ⴍ);
                        motionVector.Ⴍ = (short)(motionVector.Ⴍ > maxY ? maxY : motionVector.Ⴍ);
                        motionSink.ႷႷ(motionVector);
                        macroblocks[mbIndex].Ⴓ[0].Ⴀ.ႷႰ(motionSink);
                        step = 75;
                        break;

                    // Only Stage2.Encode enters the per-entry loop at step 79; any other value
                    // goes straight to step 36.
                    case 91:
                        step = blockPrediction != Stage2.Encode ? 36 : 79;
                        break;

                    case 92:
                        ႷႣ(bitReader, blockVector, vectorCodes);
                        blockVector.Ⴍ += predictorC.Ⴍ;
                        step = vectorChars[24] - 26587;
                        break;

                    case 93:
                        macroblocks[mbIndex].Ⴓ[12].Ⴀ.ႷႰ(motionSink);
                        step = 28;
                        break;

                    case 94:
                        macroblocks[mbIndex].Ⴓ[5].Ⴀ.ႷႰ(motionSink);
                        step = 70;
                        break;

                    case 95:
                        macroblocks[mbIndex].Ⴓ[0].Ⴀ.ႷႰ(motionSink);
                        step = 13;
                        break;

                    case 96:
                        macroblocks[mbIndex].Ⴓ[1].Ⴀ.ႷႰ(motionSink);
                        step = indexValues[118] - 20581;
                        break;

                    case 97:
                        macroblocks[mbIndex].Ⴓ[15].Ⴀ.ႷႰ(motionSink);
                        return;

                    // Starts the partition loop at 0 and records partitionType in sliceState.la as
                    // a byte.
                    case 98:
                        partition = 0;
                        sliceState.la = (byte)partitionType;
                        step = 81;
                        break;

                    case 99:
                        motionSink.ႷႷ(motionVector);
                        return;

                    // Render: for any column below context.Ⴐ.ႷႭ, minX ≤ -128 and maxX ≥ 128, so
                    // the zero vector always lies inside the range and needs no check.
                    case 100:
                        motionVector.Ⴜ(zeroVector);
                        motionSink.ႷႷ(motionVector);
                        step = regionBytes[24] - regionBytes[112];
                        break;

                    // Any step without a case of its own returns.
                    default:
                        return;
                }
            }
        }

        /// <summary>
        /// Handles one slice row by row. For each row it stores the vertical bounds in context.Ⴃ,
        /// and for each column it calls Ⴄ when context.Ⴐ.qa is 0. A non-zero qa moves on through a
        /// table-chosen state, and state 11 calls DecodeMacroblock with that macroblock's Ⴐ as
        /// sliceState.
        /// </summary>
        public static void DecodeSlice(ref DecodeContext context)
        {
            // Held as an Array and cast to ContextNode[] at each call.
            Array macroblocks = null;
            int mbIndex = 0;
            int row = 0;
            int column = 0;
            int minY = 0;
            int maxY = 0;
            int[] indexValues = IndexTables.Ⴃ;
            byte[] timingBytes = GarriTor.Timing.StopWatch.ႥႥ;
            char[] vectorChars = CharTable.Ⴈ;
            byte[] fragmentBytes = GarriTor.MP4Toolkit.MovieFragmentRandomAccessBox.ႰႥ;
            byte[] bufferBytes = Buffers.ႨႭ;
            // There is no case 8, so the default branch runs first.
            int state = 8;
            while (true)
            {
                switch (state)
                {
                    case 0:
                        state = 3;
                        break;

                    // The subtraction widens only the local minY. maxY is stored before state 3
                    // adds 128. With 4 rows at row 1, context.Ⴃ.ႳႣ gets 2*16<<3 = 256.
                    case 1:
                    case 5:
                        minY -= 128;
                        context.Ⴃ.ႳႣ = maxY = (context.Ⴐ.ႷႷ - 1 - row) * 16 << 3;
                        state = 3;
                        break;

                    // row starts at -1 from state 14, so the first increment tests row 0. State 13
                    // returns once row reaches context.Ⴐ.ႷႷ.
                    case 2:
                        state = ++row < context.Ⴐ.ႷႷ ? bufferBytes[44] : 13;
                        break;

                    case 3:
                        maxY += 128;
                        state = indexValues[214] - 31019;
                        break;

                    // Moves to the next macroblock after Ⴄ or DecodeMacroblock.
                    case 4:
                        mbIndex++;
                        state = vectorChars[373] - 54511;
                        break;

                    // A zero context.Ⴐ.qa sends the macroblock to Ⴄ in state 7.
                    case 6:
                    case 15:
                        state = (int)context.Ⴐ.qa != 0 ? timingBytes[69] - timingBytes[138] : 7;
                        break;

                    case 7:
                        Ⴄ(context, macroblocks as ContextNode[], mbIndex, row, column);
                        state = 4;
                        break;

                    // column is -1 so that the pre-increment in state 12 tests column 0 first.
                    // This parses as (-(row*16))<<3, so row 2 gives -256.
                    case 9:
                        column = -1;
                        context.Ⴃ.ႳႭ = minY = -(row * 16) << 3;
                        state = 5;
                        break;

                    // When the column test fails, mbIndex advances one more time.
                    case 10:
                        mbIndex++;
                        state = fragmentBytes[148] - 147;
                        break;

                    // DecodeMacroblock reads the bounds that states 9 and 5 stored in context.Ⴃ,
                    // not the local minY and maxY.
                    case 11:
                        DecodeMacroblock(ref context, (ContextNode[])macroblocks, mbIndex, ((ContextNode[])macroblocks)[mbIndex].Ⴐ, row, column);
                        state = 4;
                        break;

                    // The column count ႷႭ is the same value DecodeMacroblock uses to compute maxX.
                    case 12:
                        state = ++column < context.Ⴐ.ႷႭ ? 15 : 10;
                        break;

                    case 13:
                        return;

                    // ႠႠ(context) runs once, before the first row.
                    case 14:
                        row = -1;
                        ႠႠ(context);
                        state = 2;
                        break;

                    // The first index comes from context.Ⴐ.ႭႳ, so the walk can start at any entry
                    // of the array.
                    default:
                        macroblocks = context.Ⴐ.qe;
                        mbIndex = context.Ⴐ.ႭႳ;
                        state = 14;
                        break;
                }
            }
        }
    }
}
