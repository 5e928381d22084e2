using System;
using System.Drawing.Drawing2D;
using System.Resources;
using Codec;

namespace Codec
{
    internal static class CodeTables
    {
        internal static SymbolTree SharedTree;
        public static CodeEntry[] CodeEntries;
        internal static ResultCode ReadBlock(DecodeContext2 a)
        {
            ResultCode b;
            FrameContext c;
            b = ResultCode.None;
            c = new FrameContext();
            c.Length = CodeEntries[0].Length;
            c.Position = 376ul;
            c.Checksum = CodeEntries[0].Checksum;
            c.Flags = CodeEntries[0].Flags;
            b = HandlerRegistry.ParseStatus(c);
            // Only a zero status builds the track stream and sets the header mode; any other
            // status returns without touching a.
            if (b == 0)
            {
                HandlerRegistry.BuildTrackStream(a, c);
                a.Info.Header.Mode = 1;
            }
            return b;
        }
        /// <summary>
        /// Runs once before CodeTables is first used, so ReadBlock finds CodeEntries filled.
        /// </summary>
        static CodeTables()
        {
            CodeEntry[] j = new CodeEntry[2];
            j[0] = new CodeEntry(256u, 0u, 8u, (uint)RateLimits.DefaultLimit, SharedTree);
            j[1] = new CodeEntry(257u, 0u, 0u, 0u, SharedTree);
            CodeTables.CodeEntries = j;
        }
    }
}
