/*
 * Scales an integer by a numerator/denominator ratio in 64-bit arithmetic, and returns a fixed
 * limit of 63.
 */
namespace Codec
{
    internal static partial class ResidueDecoder
    {
        public static int GetLimit(int value)
        {
            return 63;
        }

        internal static int ScaleValue(int value, int numerator, int denominator)
        {
            long wideNumerator = (long)numerator;
            long wideDenominator = (long)denominator;
            long wideValue = (long)value;
            // The multiply runs before the divide, in long, so precision is kept; the result
            // truncates toward zero (7*2/4 gives 3), and a zero denominator throws.
            return (int)(wideValue * wideNumerator / wideDenominator);
        }
    }
}
