/*
 * Allocates fully populated jagged arrays of sbyte, byte, short, int and uint with two to five
 * levels, fills an inclusive range of an sbyte buffer, copies row prefixes between int jagged
 * arrays, and finds the last position of a char in a string passed through a generic parameter.
 * Each Create method builds every level with nested loops, so no inner reference is left null and
 * all elements start at zero. CopyIntRows expects a destination already shaped, for example by
 * CreateIntJagged.
 */
using System;

namespace Codec
{
    internal static class JaggedArrayHelpers
    {
        /// <summary>
        /// Writes value into every slot from start through end, both ends included; the caller must
        /// keep end below buffer.Length or the loop throws IndexOutOfRangeException partway,
        /// leaving earlier slots already written.
        /// </summary>
        public static void FillSBytes(sbyte[] buffer, int start, int end, sbyte value)
        {
            // The bound is inclusive: start 2 and end 4 writes indices 2, 3 and 4, three slots;
            // end below start writes nothing.
            for (int index = start; index <= end; index++)
            {
                buffer[index] = value;
            }
        }

        /// <summary>
        /// Returns rows separate arrays of columns zeros each; rows of 0 gives an empty outer
        /// array, and a negative size makes the array creation throw OverflowException.
        /// </summary>
        internal static short[][] CreateShortJagged(int rows, int columns)
        {
            short[][] result = new short[rows][];
            for (int row = 0; row < rows; row++)
            {
                result[row] = new short[columns];
            }
            return result;
        }

        /// <summary>
        /// Copies the first length elements of each of the first rowCount rows; destination rows
        /// are overwritten in place, not replaced, so they must already exist.
        /// </summary>
        internal static void CopyIntRows(int[][] source, int[][] destination, int rowCount, int length)
        {
            for (int row = 0; row < rowCount; row++)
            {
                // Array.Copy throws if either row is shorter than length, and a null destination
                // row throws as well, so rows copied before the failure stay changed.
                Array.Copy(source[row], destination[row], length);
            }
        }

        internal static int[][] CreateIntJagged(int rows, int columns)
        {
            int[][] result = new int[rows][];
            for (int row = 0; row < rows; row++)
            {
                result[row] = new int[columns];
            }
            return result;
        }

        internal static uint[][] CreateUIntJagged(int rows, int columns)
        {
            uint[][] result = new uint[rows][];
            for (int row = 0; row < rows; row++)
            {
                result[row] = new uint[columns];
            }
            return result;
        }

        /// <summary>
        /// Every innermost array is a distinct allocation, so writing result[0][0][i] never shows
        /// through result[0][1][i]; sizes 2, 3, 4 allocate 2 * 3 = 6 leaf arrays of 4 zeros.
        /// </summary>
        internal static uint[][][] CreateUIntJagged3D(int size1, int size2, int size3)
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
            for (int row = 0; row < rows; row++)
            {
                result[row] = new sbyte[columns];
            }
            return result;
        }

        internal static sbyte[][][] CreateSByteJagged3D(int size1, int size2, int size3)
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
            for (int row = 0; row < rows; row++)
            {
                result[row] = new byte[columns];
            }
            return result;
        }

        internal static byte[][][] CreateByteJagged3D(int size1, int size2, int size3)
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

        /// <summary>
        /// Same pattern one level deeper; the leaf count is size1 * size2 * size3, each holding
        /// size4 zero bytes.
        /// </summary>
        internal static byte[][][][] CreateByteJagged4D(int size1, int size2, int size3, int size4)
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
        /// The leaf count is the product of the first four sizes: 2, 3, 4, 5, 6 gives 120 int
        /// arrays of 6 zeros, 720 ints in total, which grows fast with each dimension.
        /// </summary>
        internal static int[][][][][] CreateIntJagged5D(int size1, int size2, int size3, int size4, int size5)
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

        internal static uint[][][][] CreateUIntJagged4D(int size1, int size2, int size3, int size4)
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

        /// <summary>
        /// Mirrors CreateIntJagged5D with uint elements; any size of 0 stops allocation at that
        /// level, leaving empty arrays below it.
        /// </summary>
        internal static uint[][][][][] CreateUIntJagged5D(int size1, int size2, int size3, int size4, int size5)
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

        /// <summary>
        /// Casts text to string through object; if T is any other class the cast throws
        /// InvalidCastException, and a null text throws NullReferenceException.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        internal static int LastIndexOfChar<T>(T text, char value, char key, short check) where T : class
        {
            // Returns the zero-based position of the last occurrence of value, or -1 when the
            // string lacks it; "abca" with 'a' gives 3.
            return ((string)(object)text).LastIndexOf(value);
        }
    }
}
