using System;

namespace Codec {
    /// <summary>
    /// Setup tables grouped for the decoder. Nothing here checks that array sizes agree with Count,
    /// Bits or Total.
    /// </summary>
    internal sealed class TableSet {
        internal int Version;
        internal float[] Weights;
        internal float[] Scales;
        internal int Count;
        internal int Bits;
        internal int Shift;
        internal int[] Codes;
        internal int[] Lengths;
        internal GainParams[] Runs;
        internal int[] Indexes;
        internal int[] Starts;
        internal HashState[] Nodes;
        internal HashState[] Leaves;
        internal HashState[] Roots;
        internal ValueTriple[] Sets;
        internal JaggedIntTable[] Pairs;
        internal JaggedIntTable[] Links;
        internal JaggedIntTable[] Columns;
        internal JaggedIntTable[] Ranges;
        internal int[] Offsets;
        internal ChannelTable[] Blocks;
        internal float[] Gains;
        internal float[] Shapes;
        internal int[][] Patterns;
        internal int[][] Variants;
        internal float[] Levels;
        internal int[] Orders;
        internal int[] Steps;
        internal float[] Limits;
        internal ScaleTables[] Headers;
        internal float[] Thresholds;
        internal QuantTable[] Segments;
        internal ChannelInfo[][] Groups;
        internal Codebook[] Tails;
        internal int Total;
        internal int[][] Grid;
        internal TrackGroup[] Extras;

        /// <summary>
        /// Stores every argument as given. Arrays are not copied and nulls are kept, so later
        /// changes to a passed array show through here.
        /// </summary>
        public TableSet(int version, float[] weights, float[] scales, int count, int bits, int shift, int[] codes, int[] lengths, GainParams[] runs, int[] indexes,
            int[] starts, HashState[] nodes, HashState[] leaves, HashState[] roots, ValueTriple[] sets, JaggedIntTable[] pairs, JaggedIntTable[] links, JaggedIntTable[] columns, JaggedIntTable[] ranges,
            int[] offsets, ChannelTable[] blocks, float[] gains, float[] shapes, int[][] patterns, int[][] variants, float[] levels,
            int[] orders, int[] steps, float[] limits, ScaleTables[] headers, float[] thresholds, QuantTable[] segments, ChannelInfo[][] groups, Codebook[] tails,
            int total, int[][] grid, TrackGroup[] extras) {
            Version = version;
            Weights = weights;
            Scales = scales;
            Count = count;
            Bits = bits;
            Shift = shift;
            Codes = codes;
            Lengths = lengths;
            Runs = runs;
            Indexes = indexes;
            Starts = starts;
            Nodes = nodes;
            Leaves = leaves;
            Roots = roots;
            Sets = sets;
            Pairs = pairs;
            Links = links;
            Columns = columns;
            Ranges = ranges;
            Offsets = offsets;
            Blocks = blocks;
            Gains = gains;
            Shapes = shapes;
            Patterns = patterns;
            Variants = variants;
            Levels = levels;
            Orders = orders;
            Steps = steps;
            Limits = limits;
            Headers = headers;
            Thresholds = thresholds;
            Segments = segments;
            // Groups keeps the caller's jagged array, so its inner rows and ChannelInfo entries
            // are shared too.
            Groups = groups;
            Tails = tails;
            Total = total;
            Grid = grid;
            Extras = extras;
        }

        /// <summary>
        /// Leaves every reference null and every number zero. Callers must assign the fields they
        /// read before using them.
        /// </summary>
        public TableSet() {
        }
    }
}
