namespace Support
{
    using System.Drawing;

    /// <summary>
    /// Point is a struct and arrives as a copy. Only the ref uint writes back to the caller.
    /// </summary>
    internal delegate uint RefUIntBlockTransform(Point block, int p1, Point image, int p3, ref uint p4);
    internal delegate uint DualBlockTransform(Point block, int p1, int p2, int p3, Point dctIWorkSpace, int p5, ref uint p6);
    internal delegate uint RefUIntIntBlockTransform(Point block, int posDct, Point dctIWorkSpace, int p3, ref uint p4, ref int p5);
    internal delegate uint UIntBlockTransform(Point block, int p1, Point dctIWorkSpace, int p3, int p4);
}
