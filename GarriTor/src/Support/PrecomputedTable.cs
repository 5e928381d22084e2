/*
 * Copies a jagged grid of block descriptors into a freshly built grid, sharing the descriptor
 * objects.
 */
using System;

namespace Support {
	internal sealed class PrecomputedTable {
		internal BlockDescriptor[][] Grid;
		public PrecomputedTable(BlockDescriptor[][] source) {
			this.Grid = ArrayFactory.CreateBlockGrid(12, 4);
			for (int row = 0; row < source.Length; row++) {
				// Array.Copy copies references, so each row holds the same descriptors as the
				// matching source row.
				System.Array.Copy(source[row], 0, this.Grid[row], 0, source[row].Length);
			}
		}
		public PrecomputedTable(PrecomputedTable other): this(other.Grid) {
		}
	}
}
