/*
 * Reads a four-character code from the stream and exposes it as a string. Instances come only from
 * CreateAndRead, which builds the object and reads its 4 bytes at once, so Value is already filled
 * when a caller receives one.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;

namespace GarriTor.Container.AVI
{
    [DebuggerDisplay("{Value}")]
    internal class RiffFourCc
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly BinaryReader reader;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private string fourCcValue = null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private RiffFourCc(BinaryReader reader)
        {
            this.reader = reader;
        }

        public string Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fourCcValue;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                fourCcValue = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RiffFourCc CreateAndRead(BinaryReader reader)
        {
            var riffFourCc = new RiffFourCc(reader);
            riffFourCc.Parse();
            return riffFourCc;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Parse()
        {
            // Each byte becomes one char with the same code. Value starts as null, which string
            // concatenation treats as empty. If fewer than 4 bytes remain, indexing the short
            // array throws.
            var bytes = reader.ReadBytes(4);
            Value += (char)bytes[0];
            Value += (char)bytes[1];
            Value += (char)bytes[2];
            Value += (char)bytes[3];
        }
    }
}
