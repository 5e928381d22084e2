/*
 * Bundles the many arrays, tables and sizes of one frame with two static helpers. Quantize rounds
 * a double down or up depending on a key, and FormatValue formats a byte after a key check. The
 * full constructor stores each argument as given, so the context shares its arrays with the caller
 * rather than holding copies. The empty constructor leaves every field null or zero.
 */
using System;

namespace Support {
	internal sealed class FrameContext {
		internal int Precision;
		internal float[] Coefficients;
		internal float[] Residuals;
		internal int Width;
		internal int Height;
		internal int Depth;
		internal int[] Indices;
		internal int[] Offsets;
		internal BandTable2[] Nodes;
		internal int[] Sizes;
		internal int[] Counts;
		internal KeySchedule[] Primary;
		internal KeySchedule[] Secondary;
		internal KeySchedule[] Tertiary;
		internal DecodeContext[] Leaves;
		internal TableCopy[] Left;
		internal TableCopy[] Right;
		internal TableCopy[] Up;
		internal TableCopy[] Down;
		internal int[] Flags;
		internal GenericHelper[] Pairs;
		internal float[] Ratios;
		internal float[] Thresholds;
		internal int[][] Table;
		internal int[][] Matrix;
		internal float[] Biases;
		internal int[] Levels;
		internal int[] Masks;
		internal float[] Gains;
		internal ReverbSettings[] Slices;
		internal float[] Steps;
		internal RecordGroup[] Groups;
		internal BlockDescriptor[][] Blocks;
		internal CodecTable[] Bands;
		internal int Total;
		internal int[][] Links;
		internal IndexTable[] Handles;
		public FrameContext() {
		}
		/// <summary>
		/// Assigns references only, so later changes to a passed array show through this context.
		/// </summary>
		public FrameContext(int precision, float[] coefficients, float[] residuals, int width, int height, int depth, int[] indices, int[] offsets, BandTable2[] nodes, int[] sizes, int[] counts, KeySchedule[] primary, KeySchedule[] secondary, KeySchedule[] tertiary, DecodeContext[] leaves, TableCopy[] left, TableCopy[] right, TableCopy[] up, TableCopy[] down, int[] flags, GenericHelper[] pairs, float[] ratios, float[] thresholds, int[][] table, int[][] matrix, float[] biases, int[] levels, int[] masks, float[] gains, ReverbSettings[] slices, float[] steps, RecordGroup[] groups, BlockDescriptor[][] blocks, CodecTable[] bands, int total, int[][] links, IndexTable[] handles) {
			Precision = precision;
			Coefficients = coefficients;
			Residuals = residuals;
			Width = width;
			Height = height;
			Depth = depth;
			Indices = indices;
			Offsets = offsets;
			Nodes = nodes;
			Sizes = sizes;
			Counts = counts;
			Primary = primary;
			Secondary = secondary;
			Tertiary = tertiary;
			Leaves = leaves;
			Left = left;
			Right = right;
			Up = up;
			Down = down;
			Flags = flags;
			Pairs = pairs;
			Ratios = ratios;
			Thresholds = thresholds;
			Table = table;
			Matrix = matrix;
			Biases = biases;
			Levels = levels;
			Masks = masks;
			Gains = gains;
			Slices = slices;
			Steps = steps;
			Groups = groups;
			Blocks = blocks;
			Bands = bands;
			Total = total;
			Links = links;
			Handles = handles;
		}
		[System.Security.SecuritySafeCritical]
		internal static double Quantize(double value, short key, int salt) {
			// key XOR salt minus 45 picks the branch: 0 floors, 1 takes the ceiling, and any other
			// result returns a fixed constant instead of a rounded number.
			switch ((key ^ salt) - 45) {
				case 0:
					return System.Math.Floor(value);
				case 1:
					return System.Math.Ceiling(value);
				default:
					return 0.43000858934685665;
			}
		}
		[System.Security.SecuritySafeCritical]
		internal static string FormatValue<T0>(ref byte value, T0 format, int key, int salt) where T0 : class {
			// Returns null unless salt XOR key is 108; otherwise format must be a string, or the
			// cast throws InvalidCastException.
			if ((salt ^ key) - 108 != 0) {
				return null;
			}
			// byte.ToString applies the format string; value is passed by ref but is not changed
			// here.
			return value.ToString((string)(object)format);
		}
	}
}
