/*
 * Groups four float values that the constructor sets and that stay open for later assignment.
 */
namespace Codec
{
    internal sealed class Point4
    {
        internal float First;

        internal float Second;

        internal float Third;

        internal float Fourth;

        public Point4(float first, float second, float third, float fourth)
        {
            First = first;
            Second = second;
            this.Third = third;
            Fourth = fourth;
        }
    }
}
