using System;
using System.Security;

namespace Codec {
    internal sealed class BlockDecoder {
        internal MaskingModel Header;
        internal int[] Counters;
        internal SpectrumTransform[][] Contexts;
        internal BinState[] Bins;
        internal int Mode;
        internal ContextBuffers[] Tables;
        internal SampleTable[] Entries;
        internal FrameInfo[] Groups;
        internal MatrixContext Tree;
        internal byte[] Input;
        internal byte[] Output;
        internal byte[] Scratch;
        internal EncodeSettings Cursor;
        internal int Flags;

        /// <summary>
        /// Fills every slot of the two-by-two Contexts grid and both Bins entries, so later
        /// indexing never meets a null there.
        /// </summary>
        public BlockDecoder() {
            Counters = new int[2];
            Contexts = JaggedArrayFactory.CreateStructJagged(2, 2);
            Contexts[0][0] = new SpectrumTransform();
            Contexts[0][1] = new SpectrumTransform();
            Contexts[1][0] = new SpectrumTransform();
            Contexts[1][1] = new SpectrumTransform();
            this.Bins = new BinState[2];
            this.Bins[0] = new BinState();
            this.Bins[1] = new BinState();
        }

        /// <exception cref="System.IO.IOException"/>
        [SecuritySafeCritical]
        internal static int ReadBlock<T0>(T0 reader, char[] buffer, int index, int count, int key, short check)
            where T0 : System.IO.TextReader {
            // Reads only when check XOR key equals 30. Otherwise buffer is left untouched and
            // count is returned without reading.
            if ((check ^ key) - 30 == 0) {
                return reader.Read(buffer, index, count);
            }

            return count;
        }
    }
}
