/*
 * Refines a whole-pixel motion vector in place to sub-pixel precision for one block and returns
 * the cost of the vector it settles on. Each candidate is scored as the distortion a SocketSender
 * cost routine measures between the channel plane at the candidate and the block's pixels, plus
 * the term PredictBlock gives for that candidate against the predicted vector. The search first
 * tries the four half-pixel neighbours and one diagonal, then repeats with quarter-pixel steps
 * around the winner. A candidate is kept only when it is strictly cheaper. Vectors end in
 * eighth-pixel units, so a half step is 4 and a quarter step is 2.
 */
namespace Codec
{
    internal static partial class ResidueDecoder
    {
        #region Methods

        #region FindBestMode
        /// <summary>
        /// Refines the motion vector of a block to half and then quarter pixel precision
        /// and returns the lowest cost found.
        /// </summary>
        public static int FindBestMode(FrameContext context, BlockInfo block, ChannelBuffer channel, BlockState mv, BlockState predicted, int lambda, SocketSender sender, int[][] costTables, int[] costOffsets)
        {
            // Stays at IntMax only on the out-of-range early return; on the normal path the
            // full-pel cost replaces it.
            int best = IntegerBounds.IntMax;
            // center is the position the current stage searches around, while candidate is reused
            // for every trial position and copied into mv whenever it wins.
            BlockState center = new BlockState();
            BlockState candidate = new BlockState();
            // source addresses the plane pixel at the whole-pixel vector and is the base that cost
            // calls offset by -1 (one pixel left) or -Stride (one row up); reference addresses the
            // block's own pixels.
            BitWriter source = new BitWriter(channel.Plane, channel.Origin + mv.Y * channel.Stride + mv.X);
            BitWriter reference = new BitWriter(block.Pixels, block.Offset);
            // A single scratch variable is passed by reference to every cost call in this method,
            // so all of them share it.
            uint scratch = 0u;

            // Rejects a vector whose distance from the prediction, compared in eighth-pixel units,
            // exceeds (1 << (MotionRangeBits + 3)) - 8, since the addition binds before the shift;
            // e.g. mv.X = 10 and predicted.X = 16 give a distance of 80 - 16 = 64 eighths.
            if (BitMath.Abs((mv.X << 3) - predicted.X, 36, '1') > (1 << CodecLimits.MotionRangeBits + 3) - 8 ||
                BitMath.Abs((mv.Y << 3) - predicted.Y, 17, '\u0004') > (1 << CodecLimits.MotionRangeBits + 3) - 8)
            {
                // The vector is converted to eighth-pixel units even on the early return, so
                // callers get the same units on either path.
                mv.Y <<= 3;
                mv.X <<= 3;
                return IntegerBounds.IntMax;
            }

            mv.Y <<= 3;
            mv.X <<= 3;

            // full pel position
            center.CopyFrom(mv);
            // The full-pel cost is the starting best, so mv stays at center unless a later
            // candidate is strictly cheaper.
            best = (int)sender.FullPelCost(new BitWriter(source), channel.Stride, new BitWriter(reference), block.Stride, ref scratch);
            best += PredictBlock(mv, predicted, costTables, costOffsets, lambda);

            // half pel, horizontal
            candidate.Y = center.Y;
            // center.X is a multiple of 8 here, so X - 8 has clear low bits and OR-ing 4 gives X -
            // 4; for X = 40, 32 | 4 = 36, the half position left of the pixel.
            candidate.X = (short)(center.X - 8 | 4);
            // For the left half position the cost routine starts one pixel left of source, so it
            // sees the pixels on either side of that half position.
            int left = (int)sender.HalfPelHorizontalCost(new BitWriter(source, -1), channel.Stride, new BitWriter(reference), block.Stride, ref scratch);
            left += PredictBlock(candidate, predicted, costTables, costOffsets, lambda);
            if (left < best)
            {
                // mv changes as soon as a candidate wins, while center keeps the stage's starting
                // point, so later candidates are still built around it.
                mv.CopyFrom(candidate);
                best = left;
            }

            // From X - 4 this reaches X + 4, the right half position, whose pixel pair starts at
            // source itself.
            candidate.X += 8;
            int right = (int)sender.HalfPelHorizontalCost(new BitWriter(source), channel.Stride, new BitWriter(reference), block.Stride, ref scratch);
            right += PredictBlock(candidate, predicted, costTables, costOffsets, lambda);
            if (right < best)
            {
                mv.CopyFrom(candidate);
                best = right;
            }

            // half pel, vertical
            candidate.X = center.X;
            // Same construction in rows: the upper half position starts its cost one row above
            // source.
            candidate.Y = (short)(center.Y - 8 | 4);
            int up = (int)sender.HalfPelVerticalCost(new BitWriter(source, -channel.Stride), channel.Stride, new BitWriter(reference), block.Stride, ref scratch);
            up += PredictBlock(candidate, predicted, costTables, costOffsets, lambda);
            if (up < best)
            {
                mv.CopyFrom(candidate);
                best = up;
            }

            candidate.Y += 8;
            int down = (int)sender.HalfPelVerticalCost(new BitWriter(source), channel.Stride, new BitWriter(reference), block.Stride, ref scratch);
            down += PredictBlock(candidate, predicted, costTables, costOffsets, lambda);
            if (down < best)
            {
                mv.CopyFrom(candidate);
                best = down;
            }

            // half pel, diagonal towards the better sides
            int corner = (left < right ? 0 : 1) + (up < down ? 0 : 2);
            candidate.CopyFrom(center);
            int diagonal;
            // Each case starts the centre-interpolation cost at the whole pixel up and/or left of
            // its diagonal, matching the offsets of the straight half steps.
            switch (corner)
            {
                case 0:
                    candidate.X = (short)(candidate.X - 8 | 4);
                    candidate.Y = (short)(candidate.Y - 8 | 4);
                    diagonal = (int)sender.HalfPelCenterCost(new BitWriter(source, -1 - channel.Stride), channel.Stride, new BitWriter(reference), block.Stride, ref scratch);
                    break;
                case 1:
                    candidate.X += 4;
                    candidate.Y = (short)(candidate.Y - 8 | 4);
                    diagonal = (int)sender.HalfPelCenterCost(new BitWriter(source, -channel.Stride), channel.Stride, new BitWriter(reference), block.Stride, ref scratch);
                    break;
                case 2:
                    candidate.X = (short)(candidate.X - 8 | 4);
                    candidate.Y += 4;
                    diagonal = (int)sender.HalfPelCenterCost(new BitWriter(source, -1), channel.Stride, new BitWriter(reference), block.Stride, ref scratch);
                    break;
                default:
                    candidate.X += 4;
                    candidate.Y += 4;
                    diagonal = (int)sender.HalfPelCenterCost(new BitWriter(source), channel.Stride, new BitWriter(reference), block.Stride, ref scratch);
                    break;
            }
            diagonal += PredictBlock(candidate, predicted, costTables, costOffsets, lambda);
            if (diagonal < best)
            {
                mv.CopyFrom(candidate);
                best = diagonal;
            }

            // move the source to the integer pixel left/above the best half pel position
            if (mv.Y < center.Y)
            {
                // mv.Y below center.Y means the upper half position won, so source steps up one
                // row; the same test on X steps it one pixel left. source then sits at or
                // above-left of the winner, which the quarter-pel fractions rely on.
                source = source - channel.Stride;
            }
            if (mv.X < center.X)
            {
                source = source - 1;
            }

            // quarter pel, horizontal
            center.CopyFrom(mv);
            candidate.Y = center.Y;
            // On a whole pixel, the left quarter step falls in the previous pixel cell: (X - 8) |
            // 6 equals X - 2, read from source - 1 with fraction 6. On a half pixel, source is
            // already the left pixel, so X = 36 gives 34 with fraction 2 in the same cell.
            if ((center.X & 7) == 0)
            {
                candidate.X = (short)(center.X - 8 | 6);
                left = (int)sender.SubPelCost(new BitWriter(source, -1), channel.Stride, 6, candidate.Y & 7, new BitWriter(reference), block.Stride, ref scratch);
            }
            else
            {
                candidate.X = (short)(center.X - 2);
                left = (int)sender.SubPelCost(new BitWriter(source), channel.Stride, candidate.X & 7, candidate.Y & 7, new BitWriter(reference), block.Stride, ref scratch);
            }
            left += PredictBlock(candidate, predicted, costTables, costOffsets, lambda);
            if (left < best)
            {
                mv.CopyFrom(candidate);
                best = left;
            }

            // Adding 4 moves from X - 2 to X + 2, whose fraction (2 from a whole pixel, 6 from a
            // half pixel) stays in the cell starting at source.
            candidate.X += 4;
            right = (int)sender.SubPelCost(new BitWriter(source), channel.Stride, candidate.X & 7, candidate.Y & 7, new BitWriter(reference), block.Stride, ref scratch);
            right += PredictBlock(candidate, predicted, costTables, costOffsets, lambda);
            if (right < best)
            {
                mv.CopyFrom(candidate);
                best = right;
            }

            // quarter pel, vertical
            candidate.X = center.X;
            // Same rule as the horizontal quarter step, with a row offset in place of a pixel
            // offset.
            if ((center.Y & 7) == 0)
            {
                candidate.Y = (short)(center.Y - 8 | 6);
                up = (int)sender.SubPelCost(new BitWriter(source, -channel.Stride), channel.Stride, candidate.X & 7, 6, new BitWriter(reference), block.Stride, ref scratch);
            }
            else
            {
                candidate.Y = (short)(center.Y - 2);
                up = (int)sender.SubPelCost(new BitWriter(source), channel.Stride, candidate.X & 7, candidate.Y & 7, new BitWriter(reference), block.Stride, ref scratch);
            }
            up += PredictBlock(candidate, predicted, costTables, costOffsets, lambda);
            if (up < best)
            {
                mv.CopyFrom(candidate);
                best = up;
            }

            candidate.Y += 4;
            down = (int)sender.SubPelCost(new BitWriter(source), channel.Stride, candidate.X & 7, candidate.Y & 7, new BitWriter(reference), block.Stride, ref scratch);
            down += PredictBlock(candidate, predicted, costTables, costOffsets, lambda);
            if (down < best)
            {
                mv.CopyFrom(candidate);
                best = down;
            }

            // quarter pel, diagonal towards the better sides
            corner = (left < right ? 0 : 1) + (up < down ? 0 : 2);
            candidate.CopyFrom(center);
            switch (corner)
            {
                case 0:
                    // Moving up or left can leave the cell starting at source, so each such axis
                    // checks for a whole-pixel center and then uses fraction 6 of the previous row
                    // or pixel.
                    if ((center.Y & 7) == 0)
                    {
                        candidate.Y = (short)(center.Y - 8 | 6);
                        if ((center.X & 7) == 0)
                        {
                            candidate.X = (short)(center.X - 8 | 6);
                            diagonal = (int)sender.SubPelCost(new BitWriter(source, -channel.Stride - 1), channel.Stride, 6, 6, new BitWriter(reference), block.Stride, ref scratch);
                        }
                        else
                        {
                            candidate.X -= 2;
                            diagonal = (int)sender.SubPelCost(new BitWriter(source, -channel.Stride), channel.Stride, candidate.X & 7, 6, new BitWriter(reference), block.Stride, ref scratch);
                        }
                    }
                    else
                    {
                        candidate.Y -= 2;
                        if ((center.X & 7) == 0)
                        {
                            candidate.X = (short)(center.X - 8 | 6);
                            diagonal = (int)sender.SubPelCost(new BitWriter(source, -1), channel.Stride, 6, candidate.Y & 7, new BitWriter(reference), block.Stride, ref scratch);
                        }
                        else
                        {
                            candidate.X -= 2;
                            diagonal = (int)sender.SubPelCost(new BitWriter(source), channel.Stride, candidate.X & 7, candidate.Y & 7, new BitWriter(reference), block.Stride, ref scratch);
                        }
                    }
                    break;
                case 1:
                    // Moving right by 2 stays in the cell, so only the upward move needs the
                    // whole-pixel check.
                    candidate.X += 2;
                    if ((center.Y & 7) == 0)
                    {
                        candidate.Y = (short)(center.Y - 8 | 6);
                        diagonal = (int)sender.SubPelCost(new BitWriter(source - channel.Stride), channel.Stride, candidate.X & 7, 6, new BitWriter(reference), block.Stride, ref scratch);
                    }
                    else
                    {
                        candidate.Y -= 2;
                        diagonal = (int)sender.SubPelCost(new BitWriter(source), channel.Stride, candidate.X & 7, candidate.Y & 7, new BitWriter(reference), block.Stride, ref scratch);
                    }
                    break;
                case 2:
                    candidate.Y += 2;
                    if ((center.X & 7) == 0)
                    {
                        candidate.X = (short)(center.X - 8 | 6);
                        diagonal = (int)sender.SubPelCost(new BitWriter(source, -1), channel.Stride, 6, candidate.Y & 7, new BitWriter(reference), block.Stride, ref scratch);
                    }
                    else
                    {
                        candidate.X -= 2;
                        diagonal = (int)sender.SubPelCost(new BitWriter(source), channel.Stride, candidate.X & 7, candidate.Y & 7, new BitWriter(reference), block.Stride, ref scratch);
                    }
                    break;
                default:
                    // Down-right stays in the cell starting at source on both axes, so the
                    // fractions alone select the position.
                    candidate.X += 2;
                    candidate.Y += 2;
                    diagonal = (int)sender.SubPelCost(new BitWriter(source), channel.Stride, candidate.X & 7, candidate.Y & 7, new BitWriter(reference), block.Stride, ref scratch);
                    break;
            }
            diagonal += PredictBlock(candidate, predicted, costTables, costOffsets, lambda);
            if (diagonal < best)
            {
                mv.CopyFrom(candidate);
                best = diagonal;
            }

            // mv now holds the cheapest vector in eighth-pixel units and best its cost, which on
            // this path is at most the full-pel cost.
            return best;
        }
        #endregion FindBestMode

        #endregion Methods
    }
}
