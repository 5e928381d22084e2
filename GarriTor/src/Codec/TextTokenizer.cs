#pragma warning disable 1591

namespace Codec
{
    using System;
using System.Security;

    internal sealed class TextTokenizer : SessionBase
    {
        public TextTokenizer()
        {
            this.Items = new ChannelOptions[] { new ChannelOptions() };
            this.Depth = 1;
            this.State = new TimeHelper();
            this.Buffer = new VersionInfo();
            this.Cursor = new Bounds();
            this.Options = new PlanarFrame();
        }


        public ChannelOptions[] Items;

        public int Depth;

        public TimeHelper State;

        public VersionInfo Buffer;

        public int Position;

        public int Limit;

        public ReadBuffer Context;

        public int Mode;

        public Bounds Cursor;

        public PlanarFrame Options;

        public int Flags;

        public int Index;


        [SecuritySafeCritical]
        internal static string[] SplitText<T0>(T0 text, char[] separators, short key1, short key2) where T0: class
        {
            return ((string)(object)text).Split(separators);
        }
    }


}
