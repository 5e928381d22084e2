/*
 * Bundles a float scale, an int level, a ScaleTables value and a small int grid into one context.
 * The constructors differ in how much they copy.
 */
using System;
namespace Codec
{
    internal sealed class MatrixContext
    {
        internal float Scale;
        internal int Level;
        internal ScaleTables Options;
        internal int[][] Grid;
        /// <summary>
        /// The loop copies grid.Length rows of grid[row].Length ints into the fresh array from
        /// CreateIntJagged(2, 3). A null grid, or a source larger than that array, throws.
        /// </summary>
        public MatrixContext(float scale, int level, ScaleTables options, int[][] grid)
        {
            Scale = scale;
            Level = level;
            Options = options;
            this.Grid = JaggedArrayFactory.CreateIntJagged(2, 3);
            for (int row = 0; row < grid.Length; row++)
            {
                Array.Copy(grid[row], 0, this.Grid[row], 0, grid[row].Length);
            }
        }
        public MatrixContext(MatrixContext other)
            : this(other.Scale, other.Level, new ScaleTables(other.Options), other.Grid)
        {
        }
        /// <summary>
        /// Leaves the fresh grid as allocated, and sets Scale to -9999f. Options takes
        /// state.Buffer.Scales directly, without the ScaleTables copy constructor.
        /// </summary>
        public MatrixContext(FrameState2 state)
        {
            this.Grid = JaggedArrayFactory.CreateIntJagged(2, 3);
            Level = state.Counter;
            Scale = -9999f;
            Options = state.Buffer.Scales;
        }
    }
}
