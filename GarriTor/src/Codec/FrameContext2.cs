/*
 * Holds one frame's byte tables, a four-level byte grid and two pairs of item records, all
 * allocated by the constructor so one context can be copied into another of the same shape.
 * CopyFrom overwrites the receiver's own arrays in place, and CopyFrames applies it index by
 * index.
 */
using System;
namespace Codec
{
    internal sealed class FrameContext2
    {
        /// <summary>
        /// Each buffer is one shorter than its limit; CopyFrom relies on source and receiver having
        /// these same sizes.
        /// </summary>
        public FrameContext2()
        {
            PrimaryBytes = new byte[CodecLimits.ႳႨ - 1];
            SecondaryBytes = new byte[CodecLimits.ႣႨ - 1];
            TertiaryBytes = new byte[CodecLimits.ႣႣ - 1];
            QuaternaryBytes = new byte[CodecLimits.ႣႳ - 1];
            Grid = JaggedArrayHelper.CreateByteJagged4(CodecLimits.ႠႣ, CodecLimits.ႠႼ, CodecLimits.ႤႠ, CodecLimits.ႣႼ - 1);
            LeftNodes = ItemRecord.CreateArray(2);
            RightNodes = ItemRecord.CreateArray(2);
        }
        public byte[] PrimaryBytes;
        public byte[] SecondaryBytes;
        public byte[] TertiaryBytes;
        public byte[] QuaternaryBytes;
        public byte[][][][] Grid;
        public ItemRecord[] LeftNodes;
        public ItemRecord[] RightNodes;
        /// <summary>
        /// Uses no instance state; b needs at least a.Length constructed contexts, each overwritten
        /// from a at the same index.
        /// </summary>
        public void CopyFrames(FrameContext2[] a, FrameContext2[] b)
        {
            for (int i = 0; i < a.Length; i++)
            {
                b[i].CopyFrom(a[i]);
            }
        }
        public void CopyFrom(FrameContext2 a)
        {
            Array.Copy(a.PrimaryBytes, PrimaryBytes, a.PrimaryBytes.Length);
            Array.Copy(a.SecondaryBytes, SecondaryBytes, a.SecondaryBytes.Length);
            Array.Copy(a.TertiaryBytes, TertiaryBytes, a.TertiaryBytes.Length);
            Array.Copy(a.QuaternaryBytes, QuaternaryBytes, a.QuaternaryBytes.Length);

            // Copies innermost grid rows by value, so the receiver keeps its own arrays rather
            // than sharing the source's.
            for (int i = 0; i < CodecLimits.ႠႣ; ++i)
                for (int j = 0; j < CodecLimits.ႠႼ; ++j)
                    for (int k = 0; k < CodecLimits.ႤႠ; ++k)
                        Array.Copy(a.Grid[i][j][k], Grid[i][j][k],
                            CodecLimits.ႣႼ - 1);
            ItemRecord.CopyAll(a.LeftNodes, LeftNodes);
            ItemRecord.CopyAll(a.RightNodes, RightNodes);
        }

        [System.Security.SecuritySafeCritical]
        internal static double ComputeWeight(double value, int b, char c)
        {
            double result;
            const double fallback = 0.7570559928769985;
            // Example: c '?' (63) with b 0 gives 0, so Sqrt; any result besides 0 or 1 returns the
            // fixed fallback.
            switch ((c ^ b) - 63)
            {
                case 0:
                    result = Math.Sqrt(value);
                    break;
                case 1:
                    result = Math.Exp(value);
                    break;
                default:
                    result = fallback;
                    break;
            }
            return result;
        }
    }
}
