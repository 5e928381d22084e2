/*
 * Maps a layout index to a fixed fraction, written into two ref parameters as numerator and
 * denominator.
 */
namespace Codec
{
    internal static partial class ResidueDecoder
    {
        public static void GetLayoutPair(int index, ref int numerator, ref int denominator)
        {
            switch (index)
            {
            case 1:
                numerator = 4;
                denominator = 5;
                break;
            case 2:
                numerator = 3;
                denominator = 5;
                break;
            case 3:
                numerator = 1;
                denominator = 2;
                break;
            // Any index besides 1 to 3, including zero or negatives, yields 1/1, so every call
            // overwrites both ref values.
            default:
                numerator = 1;
                denominator = 1;
                break;
            }
        }
    }
}
