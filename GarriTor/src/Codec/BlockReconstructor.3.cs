/*
 * Rebuilds 4x4 blocks of 16 values: coefficients are scaled by dequantization factors, run through
 * ArrayHelpers.InverseTransform into a scratch buffer, added to predictor bytes, clamped to 0..255
 * and written row by row through a BitReader. The coefficient span is zeroed after each transform.
 * ResetReferenceBuffers clears NonZero context arrays, with a length set by the current slice's
 * type.
 */
namespace Codec
{
    internal static partial class BlockReconstructor
    {
        public static void ReconstructBlock(BlockSize a)
        {
            int i;
            short[] array = a.Output;
            short[] obj = a.Coefficients;
            short[] array2 = a.Dequant;
            int num = a.OutputOffset;
            int num2 = a.CoefficientOffset;
            int num3 = a.DequantOffset;
            // Each product is cast to short, so results outside the short range wrap.
            for (i = 0; i < 16; i++)
            {
                array[num + i] = (short)(obj[num2 + i] * array2[num3 + i]);
            }
        }

        public static void AddResidualAndWrite(short[] a, int b, short[] c, int d, byte[] f, int i, BitReader l, int n, int p)
        {
            short[] array = new short[16];
            for (int i2 = 0; i2 < 16; i2++)
            {
                // Dequantizes in place, overwriting the coefficients before the transform reads
                // them.
                a[b + i2] = (short)(c[d + i2] * a[b + i2]);
            }
            ArrayHelpers.InverseTransform(a, b, array, 0, 8);
            // Clearing comes after the transform has written into array, so the scratch result is
            // kept.
            System.Array.Clear(a, b, 16);
            for (int j = 0; j < 4; j++)
            {
                for (int k = 0; k < 4; k++)
                {
                    // A residual of -10 on predictor 5 gives -5, which is clamped to 0.
                    int num = array[j * 4 + k] + f[i + k];
                    if (num < 0)
                    {
                        num = 0;
                    }
                    if (num > 255)
                    {
                        num = 255;
                    }
                    l.Write(k, (byte)num);
                }
                // The output advances by p per row and the predictor by n, so their strides can
                // differ.
                l += p;
                i += n;
            }
        }

        public static void AddResidualWithDcOffset(short[] a, int b, short[] c, int d, byte[] f, int i, BitReader l, int n, int p, int r)
        {
            short[] array = new short[16];
            // Index 0 takes r as given, and the loop starts at 1 so r is not multiplied.
            a[b] = (short)r;
            for (int i2 = 1; i2 < 16; i2++)
            {
                a[b + i2] = (short)(c[d + i2] * a[b + i2]);
            }
            ArrayHelpers.InverseTransform(a, b, array, 0, 8);
            System.Array.Clear(a, b, 16);
            for (int j = 0; j < 4; j++)
            {
                for (int k = 0; k < 4; k++)
                {
                    int num2 = array[j * 4 + k] + f[i + k];
                    if (num2 < 0)
                    {
                        num2 = 0;
                    }
                    if (num2 > 255)
                    {
                        num2 = byte.MaxValue;
                    }
                    l.Write(k, (byte)num2);
                }
                l += p;
                i += n;
            }
        }

        public static void ResetReferenceBuffers(CoefficientTable a)
        {
            // Encode and Flush slices clear 8 entries in both contexts, and other slice types
            // clear 9.
            if (a.Slices[a.CurrentSlice].Header.SliceType == Stage2.Encode || a.Slices[a.CurrentSlice].Header.SliceType == Stage2.Flush)
            {
                System.Array.Clear(a.TopContexts[a.MacroblockX].NonZero, 0, 8);
                System.Array.Clear(a.LeftContexts[0].NonZero, 0, 8);
                return;
            }
            System.Array.Clear(a.TopContexts[a.MacroblockX].NonZero, 0, 9);
            System.Array.Clear(a.LeftContexts[0].NonZero, 0, 9);
        }
    }
}
