using System;

namespace Codec {
    internal sealed class GridCopier {
        internal ChannelInfo[][] Cells;

        public GridCopier(ChannelInfo[][] rows) {
            Cells = JaggedArrayFactory.CreateObjectJagged(12, 4);
            for (int row = 0; row < rows.Length; row++) {
                // Copies references only, so the new grid shares its ChannelInfo objects with the
                // source rows.
                Array.Copy(rows[row], 0, Cells[row], 0, rows[row].Length);
            }
        }

        public GridCopier(GridCopier other)
            : this(other.Cells) {
        }
    }
}
