/*
 * Refines a block's motion vector by costing the starting position and then probing a cross of
 * four neighbours plus one diagonal, first two units apart and then one unit apart, in a scaled
 * coordinate space. DecodeBlock owns all search state and passes the running best cost, best
 * position, clamped bounds and shared state by reference to RefineSubPelSearch for each candidate.
 * The winning position is written back into motion, and the cost is returned unless BandTable.Ⴍ
 * reports a component above the limit, in which case ConstantTable.MaxIntValue is returned.
 */
namespace Support
{
    internal static partial class BlockDecoder2
    {
        public static int DecodeBlock(FrameInfo frame, ObjectFactory source, CharTables reference, BlockSize motion, BlockSize predicted, int level, SocketEventHelper helper, int[][] costTables, int[] costOffsets)
        {
            // Uses motion before it is shifted below; e.g. kt 100, Ⴓ 2, Ⴗ 64, Ⴅ 3 gives a second
            // coordinate of 100 + 128 + 3 = 231.
            Point referencePoint = new Point(reference.ks, reference.kt + motion.Ⴓ * reference.Ⴗ + motion.Ⴅ);
            Point sourcePoint = new Point(source.nl, source.nm);
            // The arithmetic shift halves and rounds toward negative infinity, so -3 becomes -2;
            // these halves go to every candidate evaluation.
            int predRow = predicted.Ⴓ >> 1;
            int predCol = predicted.Ⴅ >> 1;
            // The search position is motion times four, so 5 becomes 20; center and best start
            // equal, so the first pass probes around the start.
            int bestRow = motion.Ⴓ << 2;
            int bestCol = motion.Ⴅ << 2;
            int centerRow = bestRow;
            int centerCol = bestCol;
            // These costs are declared once and passed by reference to every pass of both loops,
            // so the diagonal choice reads whatever the latest calls left in them.
            uint costLeft = 0u;
            uint costRight = 0u;
            uint costUp = 0u;
            uint costDown = 0u;
            uint costDiagonal = 0u;
            // Shared by reference with the cost delegate and every refinement call.
            uint state = 0u;
            // Each loop runs at most four passes.
            uint halfPasses = 4u;
            uint quarterPasses = 4u;

            // Each bound is the tighter of the frame limit times four and a window of 1023 around
            // half the predicted component; e.g. ႥႭ -10 gives -40 and predicted.Ⴅ 100 gives 50 -
            // 1023 = -973, so minCol is -40.
            int minCol = frame.ႥႭ << 2 > (predicted.Ⴅ >> 1) - 1023 ? frame.ႥႭ << 2 : (predicted.Ⴅ >> 1) - 1023;
            int maxCol = frame.ႥႤ << 2 < (predicted.Ⴅ >> 1) + 1023 ? frame.ႥႤ << 2 : (predicted.Ⴅ >> 1) + 1023;
            int minRow = frame.ႥႣ << 2 > (predicted.Ⴓ >> 1) - 1023 ? frame.ႥႣ << 2 : (predicted.Ⴓ >> 1) - 1023;
            int maxRow = frame.ႥႨ << 2 < (predicted.Ⴓ >> 1) + 1023 ? frame.ႥႨ << 2 : (predicted.Ⴓ >> 1) + 1023;

            // Motion now holds eight times its value, e.g. 5 becomes 40, which is twice bestRow;
            // the write-back at the end keeps that same ratio.
            motion.Ⴓ <<= 3;
            motion.Ⴅ <<= 3;

            // The starting cost is the delegate's result plus ComputeRoundedSum on the scaled
            // motion; best is then handed by reference to every refinement call.
            uint best = helper.Body.Invoke(referencePoint, reference.Ⴗ, sourcePoint, source.nn, ref state);
            best += (uint)ComputeRoundedSum(motion, predicted, costTables, costOffsets, level);

            // Half-pixel refinement around the current center.
            do
            {
                // Probes the four neighbours two units from the center.
                RefineSubPelSearch(ref costLeft, centerRow, centerCol - 2, ref best, ref bestRow, ref bestCol, minCol, maxCol, minRow, maxRow, source, reference, level, helper, costTables, costOffsets, predRow, predCol, sourcePoint, ref state);
                RefineSubPelSearch(ref costRight, centerRow, centerCol + 2, ref best, ref bestRow, ref bestCol, minCol, maxCol, minRow, maxRow, source, reference, level, helper, costTables, costOffsets, predRow, predCol, sourcePoint, ref state);
                RefineSubPelSearch(ref costUp, centerRow - 2, centerCol, ref best, ref bestRow, ref bestCol, minCol, maxCol, minRow, maxRow, source, reference, level, helper, costTables, costOffsets, predRow, predCol, sourcePoint, ref state);
                RefineSubPelSearch(ref costDown, centerRow + 2, centerCol, ref best, ref bestRow, ref bestCol, minCol, maxCol, minRow, maxRow, source, reference, level, helper, costTables, costOffsets, predRow, predCol, sourcePoint, ref state);

                // Picks the diagonal between the cheaper horizontal and cheaper vertical side,
                // ties going right or down; e.g. left 10, right 7, up 5, down 9 gives 1, probing
                // up-right.
                uint direction = (uint)((costLeft < costRight ? 0 : 1) + (costUp < costDown ? 0 : 2));
                switch (direction)
                {
                    case 0:
                        RefineSubPelSearch(ref costDiagonal, centerRow - 2, centerCol - 2, ref best, ref bestRow, ref bestCol, minCol, maxCol, minRow, maxRow, source, reference, level, helper, costTables, costOffsets, predRow, predCol, sourcePoint, ref state);
                        break;
                    case 1:
                        RefineSubPelSearch(ref costDiagonal, centerRow - 2, centerCol + 2, ref best, ref bestRow, ref bestCol, minCol, maxCol, minRow, maxRow, source, reference, level, helper, costTables, costOffsets, predRow, predCol, sourcePoint, ref state);
                        break;
                    case 2:
                        RefineSubPelSearch(ref costDiagonal, centerRow + 2, centerCol - 2, ref best, ref bestRow, ref bestCol, minCol, maxCol, minRow, maxRow, source, reference, level, helper, costTables, costOffsets, predRow, predCol, sourcePoint, ref state);
                        break;
                    case 3:
                        RefineSubPelSearch(ref costDiagonal, centerRow + 2, centerCol + 2, ref best, ref bestRow, ref bestCol, minCol, maxCol, minRow, maxRow, source, reference, level, helper, costTables, costOffsets, predRow, predCol, sourcePoint, ref state);
                        break;
                }

                // If no candidate moved the best position, further passes would probe the same
                // points, so the loop stops.
                if (centerRow == bestRow && centerCol == bestCol)
                {
                    break;
                }

                // Recentering on the new best makes the next pass search around it.
                centerRow = bestRow;
                centerCol = bestCol;
            }
            while (--halfPasses != 0u);

            // Quarter-pixel refinement around the half-pixel result.
            do
            {
                // Center equals best when the previous loop ends, so this one-unit pass starts
                // from the two-unit result.
                RefineSubPelSearch(ref costLeft, centerRow, centerCol - 1, ref best, ref bestRow, ref bestCol, minCol, maxCol, minRow, maxRow, source, reference, level, helper, costTables, costOffsets, predRow, predCol, sourcePoint, ref state);
                RefineSubPelSearch(ref costRight, centerRow, centerCol + 1, ref best, ref bestRow, ref bestCol, minCol, maxCol, minRow, maxRow, source, reference, level, helper, costTables, costOffsets, predRow, predCol, sourcePoint, ref state);
                RefineSubPelSearch(ref costUp, centerRow - 1, centerCol, ref best, ref bestRow, ref bestCol, minCol, maxCol, minRow, maxRow, source, reference, level, helper, costTables, costOffsets, predRow, predCol, sourcePoint, ref state);
                RefineSubPelSearch(ref costDown, centerRow + 1, centerCol, ref best, ref bestRow, ref bestCol, minCol, maxCol, minRow, maxRow, source, reference, level, helper, costTables, costOffsets, predRow, predCol, sourcePoint, ref state);

                uint direction = (uint)((costLeft < costRight ? 0 : 1) + (costUp < costDown ? 0 : 2));
                switch (direction)
                {
                    case 0:
                        RefineSubPelSearch(ref costDiagonal, centerRow - 1, centerCol - 1, ref best, ref bestRow, ref bestCol, minCol, maxCol, minRow, maxRow, source, reference, level, helper, costTables, costOffsets, predRow, predCol, sourcePoint, ref state);
                        break;
                    case 1:
                        RefineSubPelSearch(ref costDiagonal, centerRow - 1, centerCol + 1, ref best, ref bestRow, ref bestCol, minCol, maxCol, minRow, maxRow, source, reference, level, helper, costTables, costOffsets, predRow, predCol, sourcePoint, ref state);
                        break;
                    case 2:
                        RefineSubPelSearch(ref costDiagonal, centerRow + 1, centerCol - 1, ref best, ref bestRow, ref bestCol, minCol, maxCol, minRow, maxRow, source, reference, level, helper, costTables, costOffsets, predRow, predCol, sourcePoint, ref state);
                        break;
                    case 3:
                        RefineSubPelSearch(ref costDiagonal, centerRow + 1, centerCol + 1, ref best, ref bestRow, ref bestCol, minCol, maxCol, minRow, maxRow, source, reference, level, helper, costTables, costOffsets, predRow, predCol, sourcePoint, ref state);
                        break;
                }

                if (centerRow == bestRow && centerCol == bestCol)
                {
                    break;
                }

                centerRow = bestRow;
                centerCol = bestCol;
            }
            while (--quarterPasses != 0u);

            // Doubling restores the eight-times scale; a best of 21 is written as 42.
            motion.Ⴓ = (short)(bestRow << 1);
            motion.Ⴅ = (short)(bestCol << 1);

            // With ႥႥ at 7, for example, the limit is 1024 - 8 = 1016.
            int limit = (1 << (BitLayout.ႥႥ + 3)) - 8;
            // The horizontal offset from the prediction is checked first, then the vertical;
            // either one above the limit makes the caller get the largest int instead of the cost.
            if (BandTable.Ⴍ(motion.Ⴅ - predicted.Ⴅ, '\u038B', 'Ϊ') > limit)
            {
                return ConstantTable.MaxIntValue;
            }
            if (BandTable.Ⴍ(motion.Ⴓ - predicted.Ⴓ, 'ȸ', 'ș') > limit)
            {
                return ConstantTable.MaxIntValue;
            }

            // Otherwise the cost of the chosen position is returned.
            return (int)best;
        }
    }
}
