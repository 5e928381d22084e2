/*
 * Describes one weighted band as a start index, a length, a coefficient array and a scale, copying
 * the coefficients element by element.
 */
namespace Codec
{
    internal sealed class FilterBand
    {
        internal int Start;

        internal int Length;

        internal float[] Coefficients;

        internal float Scale;

        public FilterBand(int start, int length, float[] coefficients, float scale)
        {
            Start = start;
            Length = length;
            Coefficients = new float[coefficients.Length];
            System.Array.Copy(coefficients, 0, Coefficients, 0, coefficients.Length);
            Scale = scale;
        }

        public FilterBand(FilterBand other)
            : this(other.Start, other.Length, other.Coefficients, other.Scale)
        {
        }

        /// <summary>
        /// Leaves Coefficients null and Scale zero; MaskingModel relies on that zero when it sums
        /// coefficients into Scale.
        /// </summary>
        public FilterBand()
        {
        }
    }
}
