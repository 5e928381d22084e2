/*
 * Declares delegate signatures and three small enums, with no behavior of its own. The delegates
 * cover block transforms over BitReader pairs and short arrays, plus callbacks that return
 * ResultCode and take streams, bytes, cursors or writer contexts. Any method bound to one must
 * match its parameter list exactly.
 */
#region Imports


#endregion

namespace Codec
{
    /// <summary>
    /// Returns nothing, so any result has to come back through the values array or the readers.
    /// </summary>
    internal delegate void UintBlockTransform(BitReader source, int sourceOffset, BitReader target, int targetOffset, uint[] values);

    /// <summary>
    /// The ref parameter lets an implementation read and replace value as well as return a uint.
    /// </summary>
    internal delegate uint ProcessUintWithRef(BitReader source, int sourceOffset, BitReader target, int targetOffset, ref uint value);

    internal delegate uint ShortArrayReader(short[] values, int offset);

    internal delegate void CopyShortBlock(short[] source, int sourceOffset, short[] target, int targetOffset, int count);

    internal delegate void WriteShortBlock(short value, byte[] buffer, int bufferOffset, BitReader target, int targetOffset, int count);

    internal delegate ResultCode CreateCoderFromStream(RandomSource source, TimingInfo timing);

    internal delegate ResultCode CreateCoderFromBytes(byte[] data, int offset, uint size, TimingInfo timing);

    internal delegate ResultCode CreateCoderFromProps(TrackCursor cursor, OutputBuffer output);

    internal delegate ResultCode CreateCoderFromPair(StreamInfo stream, ChannelSettings settings);

    internal delegate void ResetHandler2();

    internal delegate ResultCode CreateCoderWithSize(WriterContext writer, MacroBlock block, long position, uint size, int flags, uint limit);

    internal delegate void FinishCoding(WriterContext writer);

    internal delegate ResultCode CreateCoderWithProps(StreamInfo stream, ChannelSettings settings, DecodeContext context);

    /// <summary>
    /// The ref count lets a handler report a changed count alongside the returned Node.
    /// </summary>
    internal delegate Node ProcessWithCount(WriterContext writer, Node node, ref int count);

    internal delegate ResultCode CreateCoderFromSource(WriterContext writer, OutputBuffer output);

    /// <summary>
    /// Declaration order differs from numeric order: Two is 2 and Three is 3, so integer casts map
    /// by value, not by position.
    /// </summary>
    internal enum ValueKind
    {
        Zero = 0,
        One = 1,
        Three = 3,
        Two = 2
    }

    internal enum LevelKind
    {
        Zero = 0,
        One = 1,
        Two = 2
    }

    internal enum ToggleState
    {
        Disabled = 0,
        Enabled = 1
    }
}
