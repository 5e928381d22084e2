namespace Support
{
    using System.Drawing;

    /// <summary>
    /// Encapsulates a method that has no parameters and does not return a value.
    /// </summary>
    internal delegate void VoidAction();

    /// <summary>
    /// Same signature as ContextCallback, but the two delegate types don't convert to each other.
    /// </summary>
    internal delegate void ContextNotifier(ChannelState c);

    internal delegate void SixArgBlockProcessor(Point ms, Point mf, Point ns, int skip, int rescount, Formats nf, int mask);

    /// <summary>
    /// The signature carries no count, unlike ShortArrayCopy.
    /// </summary>
    internal delegate void ShortArrayCopyPair(
        short[] arr0,
        int arroffset0,
        short[] arr1,
        int arroffset1
    );

    internal delegate void ContextCallback(ChannelState c);

    internal delegate void ContextCallbackSetup(AddressResolver c, ChannelState c2);

    internal delegate void MixedBlockCopy(
        Point ms,
        short[] arr0,
        int arroffset0,
        Point arr1,
        int arroffset1
    );

    internal delegate void ByteArrayCopy(
        byte[] arr0,
        int arr0start,
        int arr0finish,
        byte[] arr1,
        int arr1start0,
        int arr1start1
    );

    internal delegate void ByteBlockProcessor(
        byte[] arr0,
        int arr0start,
        int arr0finish,
        int p3,
        int p4,
        byte[] arr1,
        int arr1start0,
        int arr1start1
    );

    internal delegate void ShortArrayCopyIndexed(
        short[] arr0,
        int arroffset0,
        short[] arr1,
        int arroffset1,
        int blocksize
    );
}
