namespace Support
{
    internal delegate void ContextCloser(ContextRef c);

    internal delegate ChunkBuffer ResultFactory(AcceptingItem original);

    internal delegate DashUriSource InfoProvider(AcceptingItem image);

    internal delegate TenKinds BlockResultFactory(AcceptingItem c, int bitsPerSample, byte[] samples);

    internal delegate void ContextEventHandler(ObjectFactory factory, CharTables tables);

    /// <summary>
    /// ContextHandler and ContextReleaser share a signature but are separate types. An instance of
    /// one can't be assigned to the other without wrapping.
    /// </summary>
    internal delegate void ContextHandler(ChannelState c);

    /// <summary>
    /// If several methods are combined into one instance, invoking it returns only the last one's
    /// int. Each row of AA is a separate array and may differ in length.
    /// </summary>
    internal delegate int MultiBlockProcessor(FrameInfo frame, ObjectFactory factory, CharTables str1, BlockSize str2, BlockSize str3, int allowWinMove, SocketEventHelper yesno, int[][] AA, int[] AAA);

    internal delegate void ContextReleaser(ChannelState c);

    internal enum BinaryChoice
    {
        Value0 = 0,
        Value1 = 1,
    }

    internal enum HighOffsetCode
    {
        Value256 = 256,
        Value257 = 257,
    }

    internal enum FifteenCodes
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
    }

    internal enum PairChoice
    {
        Value0 = 0,
        Value1 = 1,
    }

    internal enum ElevenKinds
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
    }

    internal enum BitFlagPair
    {
        Value0 = 0,
        Value1 = 1,
    }

    internal enum ElevenModes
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
    }

    internal enum PairMode
    {
        Value0 = 0,
        Value1 = 1,
    }

    internal enum ThreeKinds
    {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
    }

    /// <summary>
    /// Members are declared out of order. Enum.GetValues returns them sorted by value: 0, 1, 2, 8,
    /// 9, 10, 19, 1023, 2047.
    /// </summary>
    internal enum CounterLimits
    {
        Value1023 = 1023,
        Value2047 = 2047,
        Value10 = 10,
        Value8 = 8,
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
        Value9 = 9,
        Value19 = 19,
    }

    internal enum PairSwitch
    {
        Value0 = 0,
        Value1 = 1,
    }

    /// <summary>
    /// Each nonzero member is a distinct bit, so ORing all of them gives 1023. Without [Flags],
    /// ToString on such a combination prints the number.
    /// </summary>
    internal enum PowerFlags
    {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
        Value4 = 4,
        Value8 = 8,
        Value16 = 16,
        Value32 = 32,
        Value64 = 64,
        Value128 = 128,
        Value256 = 256,
        Value512 = 512,
    }

    /// <summary>
    /// Covers 5–9, 11 and 13–23. Enum.IsDefined is false for 10 and 12, and casts from int are
    /// never range-checked.
    /// </summary>
    internal enum SeventeenCodes
    {
        Value5 = 5,
        Value6 = 6,
        Value7 = 7,
        Value8 = 8,
        Value9 = 9,
        Value11 = 11,
        Value13 = 13,
        Value14 = 14,
        Value15 = 15,
        Value16 = 16,
        Value17 = 17,
        Value18 = 18,
        Value19 = 19,
        Value20 = 20,
        Value21 = 21,
        Value22 = 22,
        Value23 = 23,
    }

    internal enum BinaryFlag
    {
        Value0 = 0,
        Value1 = 1,
    }

    /// <summary>
    /// Value0Alias equals Value0. Both can't be case labels in one switch, and ToString of 0 may
    /// give either name.
    /// </summary>
    internal enum ZeroAliasFlag
    {
        Value0 = 0,
        Value1 = 1,
        Value0Alias = 0,
    }

    /// <summary>
    /// No member is 0, so default(OneBasedKind) names no member.
    /// </summary>
    internal enum OneBasedKind
    {
        Value1 = 1,
        Value2 = 2,
        Value3 = 3,
        Value4 = 4,
    }

    internal enum EighteenCodes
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
        /// <summary>
        /// These four break the 0–13 run. Sorted, they come out as 258, 260, 769, 771.
        /// </summary>
        Value769 = 769,
        Value258 = 258,
        Value771 = 771,
        Value260 = 260,
    }

    internal enum ThreeCodes
    {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
    }

    internal enum FourKinds
    {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
        Value3 = 3,
    }

    internal enum FlagSet4
    {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
        Value4 = 4,
    }

    internal enum SparseFlags
    {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
        Value4 = 4,
        Value10 = 10,
        Value12 = 12,
    }
}
