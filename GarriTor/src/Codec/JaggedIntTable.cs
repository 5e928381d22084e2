/*
 * Copies a jagged int table row by row into a buffer from CreateIntJagged(3, 17); source rows must
 * fit that buffer, and the copy constructor repeats this from another table.
 */
namespace Codec
{
    internal sealed class JaggedIntTable
    {
        internal int[][] Values;

        public JaggedIntTable(int[][] values)
        {
            this.Values = JaggedArrayHelpers.CreateIntJagged(3, 17);
            for (int i = 0; i < values.Length; i++)
            {
                System.Array.Copy(values[i], 0, this.Values[i], 0, values[i].Length);
            }
        }

        public JaggedIntTable(JaggedIntTable other)
            : this(other.Values)
        {
        }
    }
}
