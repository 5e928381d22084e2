using System.Diagnostics.CodeAnalysis;

namespace Codec {
    /// <summary>
    /// Plain mutable holder. No field is range-checked, and every field starts at its default zero.
    /// </summary>
    internal sealed class ScanState {
        internal int Position;
        internal int Length;
        internal int Offset;
        internal int Level;
        internal float Scale;
        internal int Stride;
        internal float Ratio;
    }
}
