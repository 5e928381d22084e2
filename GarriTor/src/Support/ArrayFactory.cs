/*
 * Builds jagged arrays of a given shape, where each row gets its own newly allocated inner array
 * of default elements. It also turns a string into a zero-terminated byte array, and picks between
 * a DateTime's millisecond and a fallback.
 */
using System;

namespace Support
{
	internal static class ArrayFactory
	{
		public static BlockDescriptor[][] CreateBlockGrid(int rows, int columns)
		{
			// Zero rows gives an empty outer array, and a negative count makes the allocation
			// throw OverflowException.
			BlockDescriptor[][] grid = new BlockDescriptor[rows][];
			for (int row = 0; row < rows; row++)
			{
				grid[row] = new BlockDescriptor[columns];
			}
			return grid;
		}

		public static int[][] CreateIntGrid(int rows, int columns)
		{
			int[][] grid = new int[rows][];
			for (int row = 0; row < rows; row++)
			{
				grid[row] = new int[columns];
			}
			return grid;
		}

		public static FrameTransform[][] CreateTileGrid(int rows, int columns)
		{
			FrameTransform[][] grid = new FrameTransform[rows][];
			for (int row = 0; row < rows; row++)
			{
				grid[row] = new FrameTransform[columns];
			}
			return grid;
		}

		public static float[][][] CreateFloatCube(int rows, int columns, int depth)
		{
			// Each cell is a separate array of length depth, so 2 rows and 3 columns allocate 6
			// inner arrays.
			float[][][] cube = new float[rows][][];
			for (int row = 0; row < rows; row++)
			{
				cube[row] = new float[columns][];
				for (int column = 0; column < columns; column++)
				{
					cube[row][column] = new float[depth];
				}
			}
			return cube;
		}

		public static float[][] CreateFloatRows(int rows, int columns)
		{
			float[][] grid = new float[rows][];
			for (int row = 0; row < rows; row++)
			{
				grid[row] = new float[columns];
			}
			return grid;
		}

		public static byte[] ParseBytes(string text)
		{
			// One slot beyond the measured length holds the terminating zero written after the
			// loop.
			byte[] result = new byte[GarriTor.MP4Toolkit.TrackApertureModeDimensionsBox.MeasureStringLength<string>(text, 'ʶ', 766) + 1];
			int index = 0;
			while (index < GarriTor.MP4Toolkit.TrackApertureModeDimensionsBox.MeasureStringLength<string>(text, 'd', 44))
			{
				result[index] = (byte)SequenceReader.ExtractChar<string>(text, index, 601, 570);
				index++;
			}
			result[index] = 0;
			return result;
		}

		[System.Security.SecuritySafeCritical]
		internal static int ResolveMillisecond(ref DateTime time, int fallback, char check)
		{
			// Reads the millisecond only when fallback XOR check equals 76; any other pair returns
			// fallback unchanged.
			if ((fallback ^ check) - 76 != 0)
			{
				return fallback;
			}
			return time.Millisecond;
		}
	}
}
