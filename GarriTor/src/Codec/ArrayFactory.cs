namespace Codec
{
    using System;

    /// <summary> 
    /// Creates arrays used by the decoders.
    /// </summary>
    internal static class ArrayFactory
    {
        internal sealed class HeaderContext
        {
            /// <summary>
            /// How/what type of payload is contained in the found data header.
            /// </summary>
            internal GarriTor.Rtsp.HeaderTypes HeaderType;

            internal HeaderContext()
            {
            }
        }

        /// <summary>
        /// Converts a string to a zero-terminated byte array
        /// </summary>
        /// <param name="index">The string to convert</param>
        /// <returns>The bytes of the string followed by a zero byte</returns>
        public static byte[] ParseBytes(string index)
        {
            // The extra slot holds the terminating zero, so an empty string gives a one-byte array
            // containing 0.
            byte[] bytes = new byte[StringAccessor.GetLength<string>(index, 948, 'ώ') + 1];

            for (int i = 0; i < StringAccessor.GetLength<string>(index, 544, 'ɚ'); i++)
            {
                // Casting to byte keeps only the low 8 bits, so a character above 255 loses its
                // high byte.
                bytes[i] = (byte)GarriTor.Sdp.SDPBandwidth.GetChar<string>(index, i, 235, 213);
            }

            bytes[bytes.Length - 1] = 0x00;

            return bytes;
        }

        /// <summary>
        /// Returns a jagged array of tables
        /// </summary>
        /// <param name="width">The length of the outer array</param>
        /// <param name="height">The length of each inner array</param>
        /// <returns>A jagged array of tables</returns>
        public static Table[][] CreateStructJagged(int width, int height)
        {
            // Each row is a separate array, and writing to one never affects another. A width of 0
            // gives an empty outer array; a negative width or height throws.
            Table[][] results = new Table[width][];

            for (int a = 0; a < width; a++)
            {
                results[a] = new Table[height];
            }

            return results;
        }

        /// <summary>
        /// <see cref="Int32"/> version of <see cref="CreateStructJagged"/>.
        /// </summary>
        /// <param name="width">The length of the outer array.</param>
        /// <param name="height">The length of each inner array.</param>
        /// <returns>An assembled multi-dimensional container.</returns>
        public static int[][] CreateIntJagged(int width, int height)
        {
            // Every element starts at 0. A height of 0 gives rows of length zero.
            int[][] results = new int[width][];

            for (int a = 0; a < width; a++)
            {
                results[a] = new int[height];
            }

            return results;
        }

        /// <summary>
        /// <see cref="float"/> version of <see cref="CreateStructJagged"/>.
        /// </summary>
        /// <param name="width">The length of the outer array.</param>
        /// <param name="height">The length of each inner array.</param>
        /// <returns>An assembled multi-dimensional container.</returns>
        public static float[][] CreateFloatJagged(int width, int height)
        {
            // Every element starts at 0.0f, and each row is allocated separately.
            float[][] results = new float[width][];

            for (int a = 0; a < width; a++)
            {
                results[a] = new float[height];
            }

            return results;
        }

        /// <summary>
        /// This builds the same width-by-height shape as the other jagged helpers, for Element.
        /// </summary>
        public static Element[][] CreateElementJagged(int width, int height)
        {
            Element[][] results = new Element[width][];

            for (int a = 0; a < width; a++)
            {
                results[a] = new Element[height];
            }

            return results;
        }

        /// <summary>
        /// Returns a three-dimensional jagged array of <see cref="float"/>.
        /// </summary>
        /// <param name="width">Width</param>
        /// <param name="height">Height</param>
        /// <param name="depth">Length</param>
        /// <returns>The assembled array.</returns>
        public static float[][][] CreateFloatCube(int width, int height, int depth)
        {
            // This allocates width * height innermost arrays. For example, 2, 3, 4 gives 6 arrays
            // of 4 floats, 24 in total.
            float[][][] array = new float[width][][];
            for (int i = 0; i < width; i++)
            {
                array[i] = new float[height][];
                for (int k = 0; k < height; k++)
                {
                    array[i][k] = new float[depth];
                }
            }
            return array;
        }
    }
}
