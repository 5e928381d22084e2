namespace Support
{
    using System.Drawing;

    internal enum ThreeModes
    {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
    }

    internal enum FiveKinds
    {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
        Value3 = 3,
        Value4 = 4,
    }

    internal enum FiveModes
    {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
        Value3 = 3,
        Value4 = 4,
    }

    /// <summary>
    /// Contiguous 0–19. Casts from int aren't range-checked, so Enum.IsDefined is the test for a
    /// valid code.
    /// </summary>
    internal enum TwentyCodes
    {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
        Value3 = 3,
        Value4 = 4,
        Value5 = 5,
        Value6 = 6,
        Value7 = 7,
        Value8 = 8,
        Value9 = 9,
        Value10 = 10,
        Value11 = 11,
        Value12 = 12,
        Value13 = 13,
        Value14 = 14,
        Value15 = 15,
        Value16 = 16,
        Value17 = 17,
        Value18 = 18,
        Value19 = 19,
    }

    internal enum FourChoices
    {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
        Value3 = 3,
    }

    /// <summary>
    /// 4 is absent, so Enum.IsDefined((NineKinds)4) is false.
    /// </summary>
    internal enum NineKinds
    {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
        Value3 = 3,
        Value5 = 5,
        Value6 = 6,
        Value7 = 7,
        Value8 = 8,
        Value9 = 9,
    }

    internal enum SixModes
    {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
        Value3 = 3,
        Value4 = 4,
        Value5 = 5,
    }

    /// <summary>
    /// 256 is 1 &lt;&lt; 8, so it shares no bit with 1 or 2.
    /// </summary>
    internal enum FlagWithHigh
    {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
        Value256 = 256,
    }

    internal enum ThreeChoices
    {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
    }

    /// <summary>
    /// Same signature as VoidAction and VoidNotifier. A method group converts to any of them, but
    /// an instance of one doesn't convert to another.
    /// </summary>
    internal delegate void VoidCallback();
    internal delegate void VoidNotifier();
    /// <summary>
    /// If combined from several methods, invoking it returns only the last method's int.
    /// </summary>
    internal delegate int ContextStatusQuery(ContextRef p0, Point p1, uint p2);
    internal delegate void SevenBufferCopy(
        short[] arr0,
        short[] arr1,
        byte[] arr2,
        byte[] arr3,
        int sourceDiv8,
        byte[] dest,
        short[] dest2
    );
    internal delegate void BufferCopyWithTail(
        short[] arr0,
        short[] arr1,
        byte[] arr2,
        byte[] arr3,
        int sourceDiv8,
        byte[] dest
    );
    internal delegate void SegmentArrayHandler(CharTables[] tempbuff);
    internal delegate void SixBufferCopy(
        short[] arr0,
        short[] arr1,
        byte[] arr2,
        byte[] arr3,
        int sourceDiv8,
        int div8
    );
    internal delegate void SevenParamBufferCopy(
        short[] arr0,
        short[] arr1,
        byte[] arr2,
        byte[] arr3,
        int sourceDiv8,
        int div8,
        int ImageArrayIdx
    );
    internal delegate void SevenBufferCopyAlt(
        short[] arr0,
        short[] arr1,
        byte[] arr2,
        byte[] arr3,
        byte[] arr4,
        int blockMined,
        byte[] dst
    );
    /// <summary>
    /// dst0 is sbyte and holds −128..127, unlike the byte array's 0..255. Each array travels with
    /// its own start index.
    /// </summary>
    internal delegate void TenBufferProcessor(
        short[] arr0,
        int arr0start,
        short[] arr1,
        int arr1start,
        byte[] arr2,
        int arr2start,
        Point MCU_output_buf,
        int MCUbufferoffset,
        sbyte[] dst0,
        int dst0start
    );

    /// <summary>
    /// Each ref can point at a single array element, so the callee writes straight into the
    /// caller's storage.
    /// </summary>
    internal delegate void RefByteBufferState(
        ref short arr0,
        ref short arr1,
        ref byte arr2,
        ref byte arr3,
        ref byte arr4,
        int rowsPerMCU,
        byte[] dst
    );

    internal delegate void ContextBinder(CharTables cinfo);
    internal delegate void TwelveBufferProcessor(
        short[] arr0,
        int arr0start,
        short[] arr1,
        int arr1start,
        byte[] arr2,
        int arr2start,
        Point MCU_output_buf,
        int MCUbufferoffset,
        sbyte[] dst0,
        int dst0start,
        short[] dst2,
        int dst2start
    );

    internal delegate void NineParamBufferProcessor(
        short[] arr0,
        int arr0start,
        short[] arr1,
        int arr1start,
        byte[] arr2,
        int arr2start,
        Point MCU_output_buf,
        int MCUbufferoffset,
        int rowgroupCtr
    );

    internal delegate void TenParamBufferProcessor(
        short[] arr0,
        int arr0start,
        short[] arr1,
        int arr1start,
        byte[] arr2,
        int arr2start,
        Point MCU_output_buf,
        int MCUbufferoffset,
        int rowgroupCtr,
        int allofusRows
    );

    /// <summary>
    /// Takes two separate Points. Both are copies, so changes to them stay in the callee.
    /// </summary>
    internal delegate void ElevenBufferProcessor(
        short[] arr0,
        int arr0start,
        short[] arr1,
        int arr1start,
        byte[] arr2,
        int arr2start,
        Point MCU_output_buf,
        Point MCU_output_buf0,
        int NumCCcomps,
        sbyte[] dst,
        int dststart
    );

    /// <summary>
    /// Strings are immutable, so ref string is the way for the callee to hand back a different
    /// string in the caller's variable.
    /// </summary>
    internal delegate void RefBufferStateExtended(
        ref short arr0,
        ref short arr1,
        ref byte arr2,
        ref byte arr3,
        int rowsPerMCU,
        ref string arr4,
        ref short arr5
    );

    internal delegate void RefBufferState(
        ref short arr0,
        ref short arr1,
        ref byte arr2,
        ref byte arr3,
        int rowsPerMCU,
        ref string arr4
    );
}
