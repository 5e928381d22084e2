using System;
using System.Security;

namespace Support
{
	internal sealed class ReverbSettings
	{
		internal sealed class Reader
		{
			internal System.IO.Stream Source;

			internal ulong Position;

			internal Reader()
			{
			}
		}

		internal int Order;

		internal float[] Forward;

		internal float[] Backward;

		internal float Gain;

		internal float Damping;

		internal float Mix;

		internal int[] Codes;

		internal int[][] Tables;

		internal int[] Bands;

		internal int[] Masks;

		internal int[][] Rows;

		public ReverbSettings(int order, float[] forward, float[] backward, float gain, float damping, float mix, int[] codes, int[][] tables, int[] bands, int[] masks, int[][] rows)
		{
			this.Order = order;
			// Forward and Backward hold up to 7 entries. Codes, Bands and Masks hold up to 15.
			// Longer inputs throw.
			this.Forward = new float[7];
			Array.Copy(forward, 0, this.Forward, 0, forward.Length);
			this.Backward = new float[7];
			Array.Copy(backward, 0, this.Backward, 0, backward.Length);
			this.Gain = gain;
			this.Damping = damping;
			this.Mix = mix;
			this.Codes = new int[15];
			Array.Copy(codes, 0, this.Codes, 0, codes.Length);
			// Tables and Rows are 2-by-15 grids. Any input row past the second, or longer than 15,
			// throws. A null row also throws.
			this.Tables = ArrayFactory.CreateIntGrid(2, 15);
			for (int index = 0; index < tables.Length; index++)
			{
				Array.Copy(tables[index], 0, this.Tables[index], 0, tables[index].Length);
			}
			this.Bands = new int[15];
			Array.Copy(bands, 0, this.Bands, 0, bands.Length);
			this.Masks = new int[15];
			Array.Copy(masks, 0, this.Masks, 0, masks.Length);
			this.Rows = ArrayFactory.CreateIntGrid(2, 15);
			for (int index = 0; index < rows.Length; index++)
			{
				Array.Copy(rows[index], 0, this.Rows[index], 0, rows[index].Length);
			}
		}

		public ReverbSettings(ReverbSettings other) : this(other.Order, other.Forward, other.Backward, other.Gain, other.Damping, other.Mix, other.Codes, other.Tables, other.Bands, other.Masks, other.Rows)
		{
		}

		[SecuritySafeCritical]
		internal static int ComputeLength<T0>(T0 array, int dimension, int key, char check)
		{
			// When key XOR check is not 76, this returns 13 instead of a real length, and the
			// array is not read.
			if ((key ^ check) != 76)
			{
				return 13;
			}
			// T0 must be an Array at runtime, or the cast throws. An out-of-range dimension throws
			// from GetLength.
			return ((Array)(object)array).GetLength(dimension);
		}

		[SecuritySafeCritical]
		internal static long LargerOf(long first, long second, int key, char check)
		{
			// Returns 13 when key XOR check is not 76, whatever the two inputs are.
			if ((key ^ check) != 76)
			{
				return 13L;
			}
			return Math.Max(first, second);
		}
	}
}
