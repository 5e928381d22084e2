/*
 * Holds 17 integer words, copied from an array or another block.
 */
namespace Codec
{
    internal sealed class StateBlock
    {
        internal int[] Words;
        internal static int[] DefaultWords;

        public StateBlock(int[] a)
        {
            Words = new int[17];
            // Unfilled words stay zero; more than 17 inputs throws.
            System.Array.Copy(a, 0, Words, 0, a.Length);
        }

        public StateBlock(StateBlock a)
            : this(a.Words)
        {
        }
    }
}
