/*
 * Builds zero-filled rectangular jagged arrays of several element types and depths by allocating
 * an outer array and then a fresh inner array for each slot, level by level. It also fills an
 * inclusive range of an sbyte array, hands each row pair of two int jagged arrays to Ⴐ, and
 * creates a LINQ parameter expression only when two integers meet a fixed XOR test. The methods
 * keep no shared state and can be called in any order.
 */
namespace Codec
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.InteropServices;
    using System.Security;

    internal static class JaggedArrayHelper
    {
        /// <summary>
        /// Both ends are inclusive, so from 2 and to 4 writes indexes 2, 3 and 4. When from is
        /// greater than to nothing is written. A to at or past the array length throws
        /// IndexOutOfRangeException after the earlier slots are already set.
        /// </summary>
        public static void FillSByteRange(sbyte[] array, int from, int to, sbyte value)
        {
            for (int index = from; index <= to; index++)
            {
                array[index] = value;
            }
        }

        /// <summary>
        /// Every row is a separate array of length2 zeros, so a row can later be replaced without
        /// touching the others. A length1 of 0 gives an empty outer array, and a negative length
        /// throws OverflowException.
        /// </summary>
        internal static short[][] CreateShortJagged2(int length1, int length2)
        {
            short[][] result = new short[length1][];
            for (int i = 0; i < length1; i++)
            {
                result[i] = new short[length2];
            }
            return result;
        }

        /// <summary>
        /// Calls Ⴐ once per row, passing the row pair, the per-row length and two constant
        /// arguments. Both outer arrays are indexed up to rows, so each needs at least rows entries
        /// or IndexOutOfRangeException is thrown.
        /// </summary>
        internal static void CopyIntJaggedRows(int[][] source, int[][] destination, int rows, int length)
        {
            for (int row = 0; row < rows; row++)
            {
                GarriTor.Dash.Representation.Ⴐ<Array, Array>(source[row], destination[row], length, 984, 'Ϩ');
            }
        }

        internal static int[][] CreateIntJagged2(int length1, int length2)
        {
            int[][] result = new int[length1][];
            for (int i = 0; i < length1; i++)
            {
                result[i] = new int[length2];
            }
            return result;
        }

        internal static uint[][] CreateUIntJagged2(int length1, int length2)
        {
            uint[][] result = new uint[length1][];
            for (int i = 0; i < length1; i++)
            {
                result[i] = new uint[length2];
            }
            return result;
        }

        /// <summary>
        /// Allocates length1 * length2 innermost arrays, so 2, 3, 4 gives 6 arrays of 4 zeros. No
        /// inner array is shared between slots, so writing result[0][1][2] changes no other slot.
        /// </summary>
        internal static uint[][][] CreateUIntJagged3(int length1, int length2, int length3)
        {
            uint[][][] result = new uint[length1][][];
            for (int i = 0; i < length1; i++)
            {
                result[i] = new uint[length2][];
                for (int j = 0; j < length2; j++)
                {
                    result[i][j] = new uint[length3];
                }
            }
            return result;
        }

        internal static sbyte[][] CreateSByteJagged2(int length1, int length2)
        {
            sbyte[][] result = new sbyte[length1][];
            for (int i = 0; i < length1; i++)
            {
                result[i] = new sbyte[length2];
            }
            return result;
        }

        internal static sbyte[][][] CreateSByteJagged3(int length1, int length2, int length3)
        {
            sbyte[][][] result = new sbyte[length1][][];
            for (int i = 0; i < length1; i++)
            {
                result[i] = new sbyte[length2][];
                for (int j = 0; j < length2; j++)
                {
                    result[i][j] = new sbyte[length3];
                }
            }
            return result;
        }

        internal static byte[][] CreateByteJagged2(int length1, int length2)
        {
            byte[][] result = new byte[length1][];
            for (int i = 0; i < length1; i++)
            {
                result[i] = new byte[length2];
            }
            return result;
        }

        internal static byte[][][] CreateByteJagged3(int length1, int length2, int length3)
        {
            byte[][][] result = new byte[length1][][];
            for (int i = 0; i < length1; i++)
            {
                result[i] = new byte[length2][];
                for (int j = 0; j < length2; j++)
                {
                    result[i][j] = new byte[length3];
                }
            }
            return result;
        }

        /// <summary>
        /// The allocation count grows with the product of the lengths. For 2, 2, 2, 8 it creates 1
        /// + 2 + 4 + 8 = 15 arrays, and only the last 8 hold byte values.
        /// </summary>
        internal static byte[][][][] CreateByteJagged4(int length1, int length2, int length3, int length4)
        {
            byte[][][][] result = new byte[length1][][][];
            for (int i = 0; i < length1; i++)
            {
                result[i] = new byte[length2][][];
                for (int j = 0; j < length2; j++)
                {
                    result[i][j] = new byte[length3][];
                    for (int k = 0; k < length3; k++)
                    {
                        result[i][j][k] = new byte[length4];
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// The loops use i, j, k and m for the four outer levels. Only the innermost level holds
        /// int values, each set to zero by the runtime.
        /// </summary>
        internal static int[][][][][] CreateIntJagged5(int length1, int length2, int length3, int length4, int length5)
        {
            int[][][][][] result = new int[length1][][][][];
            for (int i = 0; i < length1; i++)
            {
                result[i] = new int[length2][][][];
                for (int j = 0; j < length2; j++)
                {
                    result[i][j] = new int[length3][][];
                    for (int k = 0; k < length3; k++)
                    {
                        result[i][j][k] = new int[length4][];
                        for (int m = 0; m < length4; m++)
                        {
                            result[i][j][k][m] = new int[length5];
                        }
                    }
                }
            }
            return result;
        }

        internal static uint[][][][] CreateUIntJagged4(int length1, int length2, int length3, int length4)
        {
            uint[][][][] result = new uint[length1][][][];
            for (int i = 0; i < length1; i++)
            {
                result[i] = new uint[length2][][];
                for (int j = 0; j < length2; j++)
                {
                    result[i][j] = new uint[length3][];
                    for (int k = 0; k < length3; k++)
                    {
                        result[i][j][k] = new uint[length4];
                    }
                }
            }
            return result;
        }

        internal static uint[][][][][] CreateUIntJagged5(int length1, int length2, int length3, int length4, int length5)
        {
            uint[][][][][] result = new uint[length1][][][][];
            for (int i = 0; i < length1; i++)
            {
                result[i] = new uint[length2][][][];
                for (int j = 0; j < length2; j++)
                {
                    result[i][j] = new uint[length3][][];
                    for (int k = 0; k < length3; k++)
                    {
                        result[i][j][k] = new uint[length4][];
                        for (int m = 0; m < length4; m++)
                        {
                            result[i][j][k][m] = new uint[length5];
                        }
                    }
                }
            }
            return result;
        }

        [SecuritySafeCritical]
        internal static ParameterExpression CreateParameter<T0>(T0 type, short check, int key) where T0 : Type
        {
            // check is widened from short to int, XORed with key and compared to 33. Key 40 with
            // check 9 gives 40 ^ 9 = 33, so a parameter of the given type is returned. Any other
            // pair returns null, which callers must handle.
            if ((key ^ check) - 33 == 0)
            {
                return Expression.Parameter(type);
            }
            return null;
        }

        /// <summary>
        /// Auto layout lets the runtime order the struct's fields. Because this is a value type,
        /// assigning a ValueBox copies its Value rather than sharing it.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        internal struct ValueBox
        {
            internal int Value;
        }
    }
}
