/*
 * Stores three integers that are set only by the constructor, and nests a Range pair of bounds.
 */
namespace Codec
{
    internal sealed class ValueTriple
    {
        internal int Major;

        internal int Minor;

        internal int Offset;

        public ValueTriple(int major, int minor, int offset)
        {
            this.Major = major;
            this.Minor = minor;
            this.Offset = offset;
        }

        /// <summary>
        /// Auto layout lets the runtime order Low and High freely, so Range cannot be marshaled to
        /// unmanaged code.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        internal struct Range
        {
            internal int Low;

            internal int High;
        }
    }
}
