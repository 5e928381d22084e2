namespace Support
{
    using System.Drawing;

    /// <summary>
    /// Array contents are shared with the caller, while the Points and ints are copies.
    /// </summary>
    internal delegate void UIntArrayBlockFill(Point input, int p1, Point output, int p3, uint[] quantptr);

    internal delegate void ByteBlockFill(short p0, byte[] p1, int p2, Point block, int p4, int p5);

    internal delegate void ShortArrayCopy(short[] arr0, int arroffset0, short[] arr1, int arroffset1, int count);
}
