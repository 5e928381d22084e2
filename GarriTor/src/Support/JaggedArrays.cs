using System;
using System.Security;

namespace Support
{
	internal static class JaggedArrays
	{
		/// <summary>
		/// Fills an inclusive range, so both start and end are written; start 2 and end 4 set three
		/// elements. If end is below start nothing is written.
		/// </summary>
		public static void Fill(sbyte[] array, int start, int end, sbyte value)
		{
			// The <= bound makes end inclusive, so end must be less than array.Length or the last
			// write throws IndexOutOfRangeException.
			for (int i = start; i <= end; i++)
			{
				array[i] = value;
			}
		}

		/// <summary>
		/// Every row gets its own zeroed array of the same length, so writes to one row never show
		/// in another. Negative sizes throw OverflowException; zero gives an empty table.
		/// </summary>
		internal static short[][] CreateShortJagged(int rows, int columns)
		{
			short[][] result = new short[rows][];
			for (int i = 0; i < rows; i++)
			{
				result[i] = new short[columns];
			}
			return result;
		}

		/// <summary>
		/// Copies row by row because jagged rows are separate arrays, so a single whole-table copy
		/// would only copy references.
		/// </summary>
		internal static void CopyRows(int[][] source, int[][] target, int rowCount, int length)
		{
			for (int i = 0; i < rowCount; i++)
			{
				// Each of the first rowCount rows is copied through StringValueElement.CopyArray
				// with the given length; both tables need at least rowCount non-null rows or
				// indexing throws.
				StringValueElement.CopyArray<Array, Array>(source[i], target[i], length, 770, 781);
			}
		}

		internal static int[][] CreateIntJagged(int rows, int columns)
		{
			int[][] result = new int[rows][];
			for (int i = 0; i < rows; i++)
			{
				result[i] = new int[columns];
			}
			return result;
		}

		internal static uint[][] CreateUintJagged(int rows, int columns)
		{
			uint[][] result = new uint[rows][];
			for (int i = 0; i < rows; i++)
			{
				result[i] = new uint[columns];
			}
			return result;
		}

		/// <summary>
		/// Each level is allocated in full, so no element at any depth is null; 2 by 3 by 4 gives 6
		/// leaf arrays of 4 zeroed values.
		/// </summary>
		internal static uint[][][] CreateUintJagged3(int size1, int size2, int size3)
		{
			uint[][][] result = new uint[size1][][];
			for (int i = 0; i < size1; i++)
			{
				result[i] = new uint[size2][];
				for (int j = 0; j < size2; j++)
				{
					result[i][j] = new uint[size3];
				}
			}
			return result;
		}

		internal static sbyte[][] CreateSByteJagged(int rows, int columns)
		{
			sbyte[][] result = new sbyte[rows][];
			for (int i = 0; i < rows; i++)
			{
				result[i] = new sbyte[columns];
			}
			return result;
		}

		internal static sbyte[][][] CreateSByteJagged3(int size1, int size2, int size3)
		{
			sbyte[][][] result = new sbyte[size1][][];
			for (int i = 0; i < size1; i++)
			{
				result[i] = new sbyte[size2][];
				for (int j = 0; j < size2; j++)
				{
					result[i][j] = new sbyte[size3];
				}
			}
			return result;
		}

		internal static byte[][] CreateByteJagged(int rows, int columns)
		{
			byte[][] result = new byte[rows][];
			for (int i = 0; i < rows; i++)
			{
				result[i] = new byte[columns];
			}
			return result;
		}

		internal static byte[][][] CreateByteJagged3(int size1, int size2, int size3)
		{
			byte[][][] result = new byte[size1][][];
			for (int i = 0; i < size1; i++)
			{
				result[i] = new byte[size2][];
				for (int j = 0; j < size2; j++)
				{
					result[i][j] = new byte[size3];
				}
			}
			return result;
		}

		internal static byte[][][][] CreateByteJagged4(int size1, int size2, int size3, int size4)
		{
			byte[][][][] result = new byte[size1][][][];
			for (int i = 0; i < size1; i++)
			{
				result[i] = new byte[size2][][];
				for (int j = 0; j < size2; j++)
				{
					result[i][j] = new byte[size3][];
					for (int k = 0; k < size3; k++)
					{
						result[i][j][k] = new byte[size4];
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Leaf count is the product of the first four sizes, so 4 by 4 by 4 by 4 by 8 creates 256
		/// arrays of 8 ints.
		/// </summary>
		internal static int[][][][][] CreateIntJagged5(int size1, int size2, int size3, int size4, int size5)
		{
			int[][][][][] result = new int[size1][][][][];
			for (int i = 0; i < size1; i++)
			{
				result[i] = new int[size2][][][];
				for (int j = 0; j < size2; j++)
				{
					result[i][j] = new int[size3][][];
					for (int k = 0; k < size3; k++)
					{
						result[i][j][k] = new int[size4][];
						for (int m = 0; m < size4; m++)
						{
							result[i][j][k][m] = new int[size5];
						}
					}
				}
			}
			return result;
		}

		internal static uint[][][][] CreateUintJagged4(int size1, int size2, int size3, int size4)
		{
			uint[][][][] result = new uint[size1][][][];
			for (int i = 0; i < size1; i++)
			{
				result[i] = new uint[size2][][];
				for (int j = 0; j < size2; j++)
				{
					result[i][j] = new uint[size3][];
					for (int k = 0; k < size3; k++)
					{
						result[i][j][k] = new uint[size4];
					}
				}
			}
			return result;
		}

		internal static uint[][][][][] CreateUintJagged5(int size1, int size2, int size3, int size4, int size5)
		{
			uint[][][][][] result = new uint[size1][][][][];
			for (int i = 0; i < size1; i++)
			{
				result[i] = new uint[size2][][][];
				for (int j = 0; j < size2; j++)
				{
					result[i][j] = new uint[size3][][];
					for (int k = 0; k < size3; k++)
					{
						result[i][j][k] = new uint[size4][];
						for (int m = 0; m < size4; m++)
						{
							result[i][j][k][m] = new uint[size5];
						}
					}
				}
			}
			return result;
		}

		[SecuritySafeCritical]
		internal static DateTime GetTimestamp(short first, short second)
		{
			return DateTime.Now;
		}

		/// <summary>
		/// Plain holder with public fields and no checks; Data stays null until assigned.
		/// </summary>
		internal sealed class Block2
		{
			internal uint Offset;
			internal uint Size;
			internal uint Flags;
			internal byte[] Data;
			internal uint Stride;

			internal Block2()
			{
			}
		}
	}
}
