/*
 * Builds zero-initialized jagged arrays of sbyte, short, int, uint and byte, two to five levels
 * deep; it also fills an inclusive index range of an sbyte array with one value and copies rows
 * between two int jagged arrays. Each creation method nests one loop per level and allocates a new
 * inner array for every slot, so no two rows share storage. The methods keep no state and can be
 * called in any order. Two small structs declared here pair a reader with a stream and an address
 * with a profile.
 */
namespace Codec
{
    internal static class ArrayFiller
    {
        /// <summary>
        /// Writes value to every index from start through end, both inclusive, so start 2 and end 4
        /// sets three elements. If start is greater than end, nothing is written. If end is at or
        /// past array.Length, IndexOutOfRangeException is thrown after the earlier indices have
        /// already been written.
        /// </summary>
        public static void FillSbyteRange(sbyte[] array, int start, int end, sbyte value)
        {
            for (int index = start; index <= end; index++)
                array[index] = value;
        }

        internal static short[][] CreateShortJagged(int rows, int columns)
        {
            // The outer array starts with null rows, and the loop replaces each one with its own
            // zeroed array of columns elements. For example, rows 3 and columns 0 gives three
            // distinct empty rows. A negative size throws OverflowException.
            var result = new short[rows][];
            for (int row = 0; row < rows; row++)
                result[row] = new short[columns];
            return result;
        }

        internal static void CopyIntRows(int[][] source, int[][] destination, int rows, int length)
        {
            // Only the first rows rows are visited, so both arrays need at least that many
            // non-null rows. Each row pair is passed to ArrayHelper.Copy with the same length and
            // the same two fixed trailing arguments.
            for (int row = 0; row < rows; row++)
                ArrayHelper.Copy<System.Array, System.Array>(source[row], destination[row], length, 768, 816);
        }

        internal static int[][] CreateIntJagged(int rows, int columns)
        {
            var result = new int[rows][];
            for (int row = 0; row < rows; row++)
                result[row] = new int[columns];
            return result;
        }

        internal static uint[][] CreateUintJagged(int rows, int columns)
        {
            var result = new uint[rows][];
            for (int row = 0; row < rows; row++)
                result[row] = new uint[columns];
            return result;
        }

        internal static uint[][][] CreateUintJagged3(int first, int second, int third)
        {
            // Each of the first slots gets its own array of second rows, and each row gets its own
            // array of third elements. For example, first 2 and second 3 gives six separate leaf
            // arrays under two middle arrays.
            var result = new uint[first][][];
            for (int i = 0; i < first; i++)
            {
                result[i] = new uint[second][];
                for (int j = 0; j < second; j++)
                    result[i][j] = new uint[third];
            }

            return result;
        }

        internal static sbyte[][] CreateSbyteJagged(int rows, int columns)
        {
            var result = new sbyte[rows][];
            for (int row = 0; row < rows; row++)
                result[row] = new sbyte[columns];
            return result;
        }

        internal static sbyte[][][] CreateSbyteJagged3(int first, int second, int third)
        {
            var result = new sbyte[first][][];
            for (int i = 0; i < first; i++)
            {
                result[i] = new sbyte[second][];
                for (int j = 0; j < second; j++)
                    result[i][j] = new sbyte[third];
            }

            return result;
        }

        internal static byte[][] CreateByteJagged(int rows, int columns)
        {
            var result = new byte[rows][];
            for (int row = 0; row < rows; row++)
                result[row] = new byte[columns];
            return result;
        }

        internal static byte[][][] CreateByteJagged3(int first, int second, int third)
        {
            var result = new byte[first][][];
            for (int i = 0; i < first; i++)
            {
                result[i] = new byte[second][];
                for (int j = 0; j < second; j++)
                    result[i][j] = new byte[third];
            }

            return result;
        }

        internal static byte[][][][] CreateByteJagged4(int first, int second, int third, int fourth)
        {
            var result = new byte[first][][][];
            for (int i = 0; i < first; i++)
            {
                result[i] = new byte[second][][];
                for (int j = 0; j < second; j++)
                {
                    result[i][j] = new byte[third][];
                    for (int k = 0; k < third; k++)
                        result[i][j][k] = new byte[fourth];
                }
            }

            return result;
        }

        internal static int[][][][][] CreateIntJagged5(int first, int second, int third, int fourth, int fifth)
        {
            // The number of leaf arrays is the product of the first four sizes, so sizes 2, 2, 2,
            // 2 and n allocate sixteen leaves of n ints each. Memory therefore grows
            // multiplicatively with every dimension.
            var result = new int[first][][][][];
            for (int i = 0; i < first; i++)
            {
                result[i] = new int[second][][][];
                for (int j = 0; j < second; j++)
                {
                    result[i][j] = new int[third][][];
                    for (int k = 0; k < third; k++)
                    {
                        result[i][j][k] = new int[fourth][];
                        for (int m = 0; m < fourth; m++)
                            result[i][j][k][m] = new int[fifth];
                    }
                }
            }

            return result;
        }

        internal static uint[][][][] CreateUintJagged4(int first, int second, int third, int fourth)
        {
            var result = new uint[first][][][];
            for (int i = 0; i < first; i++)
            {
                result[i] = new uint[second][][];
                for (int j = 0; j < second; j++)
                {
                    result[i][j] = new uint[third][];
                    for (int k = 0; k < third; k++)
                        result[i][j][k] = new uint[fourth];
                }
            }

            return result;
        }

        internal static uint[][][][][] CreateUintJagged5(int first, int second, int third, int fourth, int fifth)
        {
            var result = new uint[first][][][][];
            for (int i = 0; i < first; i++)
            {
                result[i] = new uint[second][][][];
                for (int j = 0; j < second; j++)
                {
                    result[i][j] = new uint[third][][];
                    for (int k = 0; k < third; k++)
                    {
                        result[i][j][k] = new uint[fourth][];
                        for (int m = 0; m < fourth; m++)
                            result[i][j][k][m] = new uint[fifth];
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// LayoutKind.Auto lets the runtime order the fields freely, so values of this struct
        /// cannot be marshalled to unmanaged code as they are.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(
            System.Runtime.InteropServices.LayoutKind.Auto)]
        internal struct ReaderContext
        {
            internal GarriTor.MP4Toolkit.MP4Reader Reader;
            internal System.IO.Stream Source;
        }

        /// <summary>
        /// This struct also uses automatic layout, so its field order in memory is left to the
        /// runtime and it is not usable for interop marshalling.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(
            System.Runtime.InteropServices.LayoutKind.Auto)]
        internal struct ManifestSource
        {
            internal System.Uri Address;
            internal GarriTor.Dash.DashProfileType Profile;
        }
    }
}
