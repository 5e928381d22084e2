using System;

namespace Support
{
    /// <summary>
    /// Parsed stream values plus two parsing helpers.
    /// </summary>
    internal sealed class ValueParser
    {
        public int Index;
        public ThreeModes Header;
        public int Width;
        public int Height;
        public int Stride;
        public int Pitch;
        public int Offset;
        public int Length;
        public int Capacity;
        public int Flags;
        public int Version;
        public int Priority;
        public int Mode;
        public int Level;
        /// <summary>
        /// Reading ShortValueB01 runs ConstantTable's static constructor, so this array has length
        /// 20.
        /// </summary>
        public int[] CodeLengths = new int[(int)ConstantTable.ShortValueB01];
        public int[] CodeCounts = new int[2];

        /// <summary>
        /// The text argument must be a string, or the cast throws InvalidCastException. A null text
        /// makes int.Parse throw ArgumentNullException.
        /// </summary>
        internal static int ParseInt<T0>(T0 text, int key1, short key2) where T0 : class
        {
            // Uses the current culture, and throws on bad format or values outside the int range.
            return int.Parse((string)(object)text);
        }

        internal static double ParseDouble<T0, T1>(T0 text, T1 provider, char key1, int key2) where T0 : class where T1 : IFormatProvider
        {
            // Parsing follows the given provider, so the same text can yield different values
            // under different cultures.
            return double.Parse((string)(object)text, provider);
        }
    }
}
