namespace Codec
{
    internal static partial class BlockCoder
    {
        public static int EstimateSliceBits(ResidualContext residual, BlockState state, ref int bits, ref int distortionLimit)
        {
            CoefficientTable table = state.Table;
            int cost = state.ModeCosts[(int)table.BlockType][4];
            // Adds 128 before shifting right by 8 so the scaled mode cost rounds to nearest; e.g.
            // cost 300 and Lambda 100 give (128 + 30000) >> 8 = 117.
            int score = (128 + cost * state.Lambda) >> 8;
            int distortion = 0;
            Bitstream top = new Bitstream();
            Bitstream left = new Bitstream();
            // Copies of the top and left context rows are loaded into local bitstreams, so the
            // per-block estimates update these copies and the table's stored contexts are not
            // touched.
            top.Load(table.TopContexts[table.TopIndex]);
            left.Load(table.LeftContexts[table.LeftIndex]);
            sbyte[] topContext = (sbyte[])(object)top.Data;
            sbyte[] leftContext = (object)left.Data as sbyte[];
            ArrayHelpers.Prepare(table);

            int block;
            for (block = 0; block < 16; block++)
            {
                ContextNode[] nodes = table.Nodes;
                int nodeIndex = table.NodeIndex;
                int nodeStride = table.NodeStride;
                Opcode aboveMode = ArrayHelpers.GetAbove(nodes, nodeIndex, block, nodeStride).Mode;
                Opcode leftMode = ArrayHelpers.GetLeft(nodes, nodeIndex, block).Mode;
                Opcode mode = Opcode.Pop;
                int blockBits = 0;
                int blockDistortion = 0;
                // Each of the 16 blocks is costed against shared context arrays at its own top and
                // left offsets; the mode chosen for the block comes back through the ref argument
                // and its bits and distortion are added to the running totals.
                score += EstimateBitCost(residual, state, state.Blocks[block], table.Entries[block], ref mode, aboveMode, leftMode, topContext, (int)BitFlags.TopOffsets[block], leftContext, (int)BitFlags.LeftOffsets[block], ref blockBits, ref blockDistortion);
                cost += blockBits;
                distortion += blockDistortion;
                MotionBlock subBlock = nodes[nodeIndex].SubBlocks[block];
                // The chosen mode is written both to the table entry and to the node's sub-block
                // for this block index.
                table.Entries[block].Info.Mode = mode;
                subBlock.Mode = mode;
                // Distortion is cumulative over blocks, so once the caller's limit is passed the
                // remaining blocks are skipped and score and cost cover only the blocks done so
                // far.
                if (distortion > distortionLimit)
                {
                    break;
                }
            }

            // Coefficients of all 16 entries are zeroed, including blocks that the early exit
            // never reached.
            for (block = 0; block < 16; block++)
            {
                table.Entries[block].Info.Coefficients.Fill(0);
            }

            // Reported bits include the starting mode cost as well as every evaluated block's
            // bits.
            bits = cost;
            if (block != 16)
            {
                distortionLimit = BitstreamLimits.MaxCost;
            }
            else
            {
                distortionLimit = distortion;
            }
            return score;
        }

        public static int FindBestIntraMode(BlockState state)
        {
            int best = BitstreamLimits.MaxCost;
            CoefficientTable table = state.Table;
            // Both readers start one reconstructed row above the 8x8 chroma block, so At(col)
            // reads the row above and At(-1) the top-left corner sample.
            global::Codec.BitReader topU = new global::Codec.BitReader(table.Recon.PlaneU, -table.Recon.Stride);
            global::Codec.BitReader topV = new global::Codec.BitReader(table.Recon.PlaneV, -table.Recon.Stride);
            // Source rows 0 to 3 are read from blocks 16 (U) and 20 (V); rows 4 to 7 come from
            // blocks 18 and 22 after the switch below.
            global::Codec.BitReader sourceU = new global::Codec.BitReader(state.Blocks[16].Data, state.Blocks[16].Offset);
            global::Codec.BitReader sourceV = new global::Codec.BitReader(state.Blocks[20].Data, state.Blocks[20].Offset);
            int stride = state.Blocks[16].Stride;
            byte[] leftU = new byte[8];
            byte[] leftV = new byte[8];
            byte topLeftU = topU.At(-1);
            byte topLeftV = topV.At(-1);
            int sumU = 0;
            int sumV = 0;
            // Sums of squared error over both planes for the four candidates: index 0 is DC, 1
            // repeats the top row, 2 repeats the left column, 3 is the clamped left plus top minus
            // corner gradient.
            int[] errors = new int[4];
            Stage2 bestMode = Stage2.Encode;

            for (int row = 0; row < 8; row++)
            {
                leftU[row] = table.Recon.PlaneU.At(row * table.Recon.Stride - 1);
                leftV[row] = table.Recon.PlaneV.At(row * table.Recon.Stride - 1);
            }

            int dcU;
            int dcV;
            if (table.HasTop == 0 && table.HasLeft == 0)
            {
                // With no neighbours available the DC prediction falls back to mid-grey 128.
                dcU = 128;
                dcV = 128;
            }
            else
            {
                // The shift grows by one for each available edge, so it divides by the sample
                // count: 8 samples give shift 3 and 16 give shift 4; e.g. a top row summing to 800
                // gives (800 + 4) >> 3 = 100.
                int shift = 2;
                if (table.HasTop != 0)
                {
                    for (int col = 0; col < 8; col++)
                    {
                        sumU += topU.At(col);
                        sumV += topV.At(col);
                    }
                    shift++;
                }
                if (table.HasLeft != 0)
                {
                    for (int row = 0; row < 8; row++)
                    {
                        sumU += leftU[row];
                        sumV += leftV[row];
                    }
                    shift++;
                }
                dcU = (sumU + (1 << (shift - 1))) >> shift;
                dcV = (sumV + (1 << (shift - 1))) >> shift;
            }

            for (int row = 0; row < 8; row++)
            {
                for (int col = 0; col < 8; col++)
                {
                    // The gradient prediction can leave the 0 to 255 sample range, so it is
                    // clamped before the error is measured.
                    int predictedU = leftU[row] + topU.At(col) - topLeftU;
                    int predictedV = leftV[row] + topV.At(col) - topLeftV;
                    int sampleU = sourceU.At(col);
                    int sampleV = sourceV.At(col);
                    if (predictedU < 0)
                    {
                        predictedU = 0;
                    }
                    if (predictedU > 255)
                    {
                        predictedU = 255;
                    }
                    if (predictedV < 0)
                    {
                        predictedV = 0;
                    }
                    if (predictedV > 255)
                    {
                        predictedV = 255;
                    }

                    int diff = sampleU - dcU;
                    errors[0] += diff * diff;
                    diff = sampleV - dcV;
                    errors[0] += diff * diff;
                    diff = sampleU - topU.At(col);
                    errors[1] += diff * diff;
                    diff = sampleV - topV.At(col);
                    errors[1] += diff * diff;
                    diff = sampleU - leftU[row];
                    errors[2] += diff * diff;
                    diff = sampleV - leftV[row];
                    errors[2] += diff * diff;
                    diff = sampleU - predictedU;
                    errors[3] += diff * diff;
                    diff = sampleV - predictedV;
                    errors[3] += diff * diff;
                }

                // Advances both source readers to the next row of the source block.
                sourceU = sourceU + stride;
                sourceV = sourceV + stride;
                if (row == 3)
                {
                    sourceU = new global::Codec.BitReader(state.Blocks[18].Data, state.Blocks[18].Offset);
                    sourceV = new global::Codec.BitReader(state.Blocks[22].Data, state.Blocks[22].Offset);
                }
            }

            // A strict comparison keeps the first mode on ties; if no error is below MaxCost,
            // bestMode keeps its Stage2.Encode default.
            for (Stage2 mode = Stage2.Input; (int)mode <= 3; mode++)
            {
                if (best > errors[(int)mode])
                {
                    best = errors[(int)mode];
                    bestMode = mode;
                }
            }

            // The winning mode is stored on the current node, and its squared error is returned to
            // the caller.
            state.Table.Nodes[state.Table.NodeIndex].Info.ChromaMode = bestMode;
            return best;
        }
    }
}
