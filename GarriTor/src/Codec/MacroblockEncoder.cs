/*
 * Scales 4x4 blocks of 16 Int16 coefficients element by element with matching factors. The two
 * kernel methods then add part of the scaled block to a byte prediction block, clamp each sum to
 * 0..255 and write it out row by row through a HandleRef cursor. The scaled coefficients are
 * stored back in place and copied into a local residual before the coefficient range is passed to
 * RtspSession.ResetRange. ResetChannelBuffers chooses how the top and left context buffers are
 * reset from the current slice header's kind.
 */
using System;
using GarriTor.Rtsp.Extensions;

namespace Codec
{
    internal static partial class MacroblockEncoder
    {
        /// <summary>
        /// Arrays come in as Object and are cast to Int16[] on each use, so an array of another
        /// type throws InvalidCastException. Each product is truncated to Int16, so 300 * 200 =
        /// 60000 wraps to -5536.
        /// </summary>
        static public void MultiplyShortBlocks(MacroblockInfo info)
        {
            Int32 index;
            Object product;
            Object coefficients;
            Object factors;
            Int32 productOffset;
            Int32 coefficientOffset;
            Int32 factorOffset;

            product = info.Product;
            coefficients = info.Coefficients;
            factors = info.Factors;
            productOffset = info.ProductOffset;
            coefficientOffset = info.CoefficientOffset;
            factorOffset = info.FactorOffset;

            for (index = 0;
            index < 16;
            index += 1)
            {
                ((Int16[])product)[productOffset + index] =
                    (Int16)(((Int16[])coefficients)[coefficientOffset + index] *
                    ((Int16[])factors)[factorOffset + index]);
            }
        }

        /// <summary>
        /// Overwrites coefficients with the scaled values, so callers can no longer read the
        /// original coefficients after this returns.
        /// </summary>
        static public void DecoderKernels(Int16[] coefficients, Int32 coefficientOffset, Int16[] factors, Int32 factorOffset,
            Byte[] prediction, Int32 predictionOffset, HandleRef output, Int32 predictionStride, Int32 outputStride)
        {
            Int16[] residual;
            Int32 residualOffset;
            Int32 index;
            Int32 row;
            Int32 column;
            Int32 value;

            residual = new Int16[16];
            residualOffset = 0;

            for (index = 0;
            index < 16;
            index += 1)
            {
                coefficients[coefficientOffset + index] =
                    (Int16)(factors[factorOffset + index] * coefficients[coefficientOffset + index]);
            }

            // Only 8 shorts are copied, so residual entries 8 to 15 keep their zero from
            // allocation. The third and fourth rows therefore add nothing to the prediction.
            BitPacker.CopyShorts(coefficients, coefficientOffset, residual, 0, 8);
            RtspSession.ResetRange<Array>(coefficients, coefficientOffset, 16, '\u00CA', 158);

            for (row = 0;
            row < 4;
            row += 1)
            {
                for (column = 0;
                column < 4;
                column += 1)
                {
                    // Clamps each sum to the byte range. For example, residual -20 plus prediction
                    // 10 gives -10 and becomes 0, while 100 plus 200 gives 300 and becomes 255.
                    value = residual[residualOffset + column] + prediction[predictionOffset + column];
                    if (value < 0)
                    {
                        value = 0;
                    }
                    else if (value > 255)
                    {
                        value = 255;
                    }
                    output.WriteByte(column, (Byte)value);
                }
                // All three cursors advance together: output by outputStride, residual by one
                // 4-wide row, and prediction by predictionStride.
                output += outputStride;
                residualOffset += 4;
                predictionOffset += predictionStride;
            }
        }

        static public void MultiplyAndEmitBlock(Int16[] coefficients, Int32 coefficientOffset, Int16[] factors, Int32 factorOffset,
            Byte[] prediction, Int32 predictionOffset, HandleRef output, Int32 predictionStride, Int32 outputStride, Int32 dcValue)
        {
            Int32 index;
            Int32 row;
            Int32 column;
            Int32 value;
            Int32 residualOffset;
            Int16[] residual;

            residual = new Int16[16];
            residualOffset = 0;
            // The first coefficient is set to dcValue without scaling, which is why the scaling
            // loop below starts at index 1.
            coefficients[coefficientOffset] = (Int16)dcValue;

            for (index = 1;
            index < 16;
            index += 1)
            {
                coefficients[coefficientOffset + index] =
                    (Int16)(factors[factorOffset + index] * coefficients[coefficientOffset + index]);
            }

            BitPacker.CopyShorts(coefficients, coefficientOffset, residual, 0, 8);
            // Hands the same 16-entry coefficient range to ResetRange after the residual copy, so
            // the copy must happen first.
            RtspSession.ResetRange<Array>(coefficients, coefficientOffset, 16, 'x', 44);

            for (row = 0;
            row < 4;
            row += 1)
            {
                for (column = 0;
                column < 4;
                column += 1)
                {
                    value = residual[residualOffset + column] + prediction[predictionOffset + column];
                    if (value < 0)
                    {
                        value = 0;
                    }
                    else if (value > 255)
                    {
                        value = 255;
                    }
                    output.WriteByte(column, (Byte)value);
                }
                output += outputStride;
                residualOffset += 4;
                predictionOffset += predictionStride;
            }
        }

        static public void ResetChannelBuffers(MatrixHolder frame)
        {
            // Intra and SwitchingIntra slices use 8-entry resets of the top and left contexts.
            // Every other kind resets 9 entries in both buffers.
            if ((frame.Slices[frame.SliceIndex].Header.Kind == BlockIndex.Intra) ||
                (frame.Slices[frame.SliceIndex].Header.Kind == BlockIndex.SwitchingIntra))
            {
                RtspSession.ResetRange<Array>(frame.TopContexts[frame.ContextIndex].Values, 0, 8, '\u0391', 965);
                Array.Clear(frame.LeftContexts[0].Values, 0, 8);//Reset to zero.
            }
            else
            {
                RtspSession.ResetRange<Array>(frame.TopContexts[frame.ContextIndex].Values, 0, 9, '\u03F1', 933);
                RtspSession.ResetRange<Array>(frame.LeftContexts[0].Values, 0, 9, '\u020E', 602);
            }
        }
    }
}
