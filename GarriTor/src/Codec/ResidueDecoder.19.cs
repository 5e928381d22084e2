namespace Codec
{
    internal static partial class ResidueDecoder
    {
        internal static LockedState ResolveDescriptor(MediaFrame frame, LockedState state, ref int count)
        {
            return Dequeue(frame.Pool.Queue, state, ref count);
        }

        internal static ParseResult SkipCommand(MediaFrame frame, int length, byte[] data)
        {
            return ParseResult.Done;
        }

        internal static ParseResult ApplyHeaderMask(MediaFrame frame, int length, byte[] data)
        {
            return ParseResult.Unsupported;
        }

        internal static ParseResult ApplyScaleMask(MediaFrame frame, int length, byte[] data)
        {
            return default(ParseResult);
        }

        internal static PlanarFrame ReturnNullState(MediaFrame frame)
        {
            return null;
        }

        internal static ParseResult IgnoreSession(MediaFrame frame, int length, byte[] data)
        {
            return ParseResult.Ok;
        }

        internal static ParseResult PassThrough(MediaFrame frame, int length, byte[] data)
        {
            return ParseResult.Ok;
        }

        internal static ParseResult IgnoreCommand(MediaFrame frame, int length, byte[] data)
        {
            return default(ParseResult);
        }

        internal static ParseResult MaskTableEntry(MediaFrame frame, int length, byte[] data)
        {
            return ParseResult.Unsupported;
        }

        internal static ParseResult Finish(MediaFrame frame, int length, byte[] data)
        {
            return ParseResult.Done;
        }

        internal static ParseResult Complete(MediaFrame frame, int length, byte[] data)
        {
            return ParseResult.Done;
        }

        public static EncoderTables CreateInstance()
        {
            EncoderTables tables = new EncoderTables();
            tables.InitializeTables();
            return tables;
        }

        internal static ParseResult Fail(MediaFrame frame, int length, byte[] data)
        {
            return ParseResult.Error;
        }

        internal static ParseResult StartStateMachine(MediaFrame frame, PlanarFrame planar, long start, uint duration, int flags, uint index)
        {
            int pending = frame.Meta.PendingFlags;
            frame.Meta.PendingFlags = 0;
            int restart = (pending & CodecLimits.RestartFlag) == 0 ? 0 : 1;
            return RunStateMachine(frame, planar, start, duration, flags | restart, index);
        }
    }
}
