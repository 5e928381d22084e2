/*
 * Copies a jagged int table row by row into a fresh grid from ArrayFactory, and declares an
 * auto-layout Descriptor struct.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Support
{
    internal sealed class TableCopy
    {
        public TableCopy(int[][] A_0)
        {
            this.Table = ArrayFactory.CreateIntGrid(3, 17);
            for (int i = 0; i < A_0.Length; i++)
            {
                // A null source throws, as does a source with more rows or longer rows than the
                // grid.
                Array.Copy(A_0[i], 0, this.Table[i], 0, A_0[i].Length);
            }
        }

        public TableCopy(TableCopy A_0) : this(A_0.Table)
        {
        }

        internal int[][] Table;

        [StructLayout(LayoutKind.Auto)]
        internal struct Descriptor
        {
            internal List<uint> Indices;

            internal uint Offset;

            internal uint Length;

            internal string Label;
        }
    }
}
