/*
 * Holds context state in many arrays and buffers; the constructor sets up only the two-entry
 * Lengths and Slots arrays and a grid of cells, leaving the other fields null or zero.
 */
using System;

namespace Support {
	internal sealed class ContextTable {
		internal Interpolator Header;
		internal int[] Lengths;
		internal CoefficientCell[][] Cells;
		internal Slot[] Slots;
		internal int Version;
		internal CodecContext[] Entries;
		internal TimelineBuilder[] Columns;
		internal ChannelInfo[] Rows;
		internal SampleBuffer Mode;
		internal byte[] Payload;
		internal byte[] Buffer;
		internal byte[] Scratch;
		internal Filterer Settings;
		internal int Counter;
		public ContextTable() {
			Lengths = new int[2];
			// The grid comes from ArrayFactory, and each of the four positions [0][0] to [1][1]
			// then gets its own new CoefficientCell.
			Cells = ArrayFactory.CreateTileGrid(2, 2);
			Cells[0][0] = new CoefficientCell();
			Cells[0][1] = new CoefficientCell();
			Cells[1][0] = new CoefficientCell();
			Cells[1][1] = new CoefficientCell();
			Slots = new Slot[2];
			Slots[0] = new Slot();
			Slots[1] = new Slot();
		}
	}
}
