using System;

namespace Support
{
	/// <summary>
	/// Copies every array on construction, so later changes to the caller's arrays never reach this
	/// table.
	/// </summary>
	internal sealed class CodecTable
	{
		internal int Mode;

		internal int[] LengthCodes;

		internal int[] OffsetCodes;

		internal int[] LevelCodes;

		internal int[] FilterCodes;

		internal int[][] SubTables;

		internal int Window;

		internal int[] ScaleCodes;

		internal float Gain;

		internal float Scale;

		internal float Slope;

		internal float Bias;

		internal float Threshold;

		internal int Depth;

		public CodecTable(int mode, int[] lengthCodes, int[] offsetCodes, int[] levelCodes, int[] filterCodes, int[][] subTables, int window, int[] scaleCodes, float gain, float scale, float slope, float bias, float threshold, int depth)
		{
			this.Mode = mode;
			// Each table gets a fixed-size copy, so the source may be shorter than the target but
			// not longer. A 40-entry lengthCodes array makes Array.Copy throw. A null array throws
			// as well.
			this.LengthCodes = new int[31];
			Array.Copy(lengthCodes, 0, this.LengthCodes, 0, lengthCodes.Length);
			this.OffsetCodes = new int[16];
			Array.Copy(offsetCodes, 0, this.OffsetCodes, 0, offsetCodes.Length);
			this.LevelCodes = new int[16];
			Array.Copy(levelCodes, 0, this.LevelCodes, 0, levelCodes.Length);
			this.FilterCodes = new int[16];
			Array.Copy(filterCodes, 0, this.FilterCodes, 0, filterCodes.Length);
			// The grid is 16 rows by 8 columns. subTables may hold at most 16 rows of at most 8
			// entries each, and rows it leaves out stay zero-filled.
			this.SubTables = ArrayFactory.CreateIntGrid(16, 8);
			int index = 0;
			while (index < subTables.Length)
			{
				Array.Copy(subTables[index], 0, this.SubTables[index], 0, subTables[index].Length);
				index++;
			}
			this.Window = window;
			this.ScaleCodes = new int[65];
			Array.Copy(scaleCodes, 0, this.ScaleCodes, 0, scaleCodes.Length);
			this.Gain = gain;
			this.Scale = scale;
			this.Slope = slope;
			this.Bias = bias;
			this.Threshold = threshold;
			this.Depth = depth;
		}

		/// <summary>
		/// Routes through the main constructor, so the clone gets its own arrays rather than
		/// sharing them with the source.
		/// </summary>
		public CodecTable(CodecTable other) : this(other.Mode, other.LengthCodes, other.OffsetCodes, other.LevelCodes, other.FilterCodes, other.SubTables, other.Window, other.ScaleCodes, other.Gain, other.Scale, other.Slope, other.Bias, other.Threshold, other.Depth)
		{
		}
	}
}
