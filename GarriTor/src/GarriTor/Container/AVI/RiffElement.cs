/*
 * Models one RIFF element header, a FourCC and a 32-bit size, bound to a shared BinaryReader. It
 * records where the element's data starts, so the reader can test for its end or jump to it. The
 * constructors differ in how much of the header they read: both fields, only the size, or neither.
 * The copy constructor reuses another element's header but takes the reader's current position as
 * its own start.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;

namespace GarriTor.Container.AVI
{
    [DebuggerDisplay("{FourCc.Value}, Size {Size}")]
    internal class RiffElement
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly long initialOffset;

        protected readonly BinaryReader Reader;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RiffFourCc fourCc;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private uint size;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RiffElement(BinaryReader reader)
        {
            Reader = reader;
            // Reads the 4-byte FourCC before the 4-byte size, matching their order in the stream.
            FourCc = RiffFourCc.CreateAndRead(reader);
            Size = reader.ReadUInt32();
            initialOffset = reader.BaseStream.Position;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RiffElement(BinaryReader reader, RiffFourCc fourCC)
        {
            Reader = reader;
            FourCc = fourCC;
            Size = reader.ReadUInt32();
            initialOffset = reader.BaseStream.Position;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RiffElement(BinaryReader reader, RiffFourCc fourCC, uint size)
        {
            Reader = reader;
            FourCc = fourCC;
            Size = size;
            initialOffset = reader.BaseStream.Position;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RiffElement(RiffElement element)
        {
            Reader = element.Reader;
            FourCc = element.FourCc;
            Size = element.Size;
            initialOffset = Reader.BaseStream.Position;
        }

        public RiffFourCc FourCc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fourCc;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fourCc = value;
            }
        }

        public uint Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return size;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                size = value;
            }
        }

        public bool EndOfElement
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The end is start plus Size, moved 4 bytes earlier for a LIST. Example: start 100
                // and Size 24 give 124, or 120 for a LIST.
                var num = initialOffset + Size;
                if (FourCc.Value == "LIST") num -= 4L;

                return Reader.BaseStream.Position >= num;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Skip()
        {
            // Same end calculation as EndOfElement, plus the pad byte that follows an odd size.
            var num = initialOffset + Size + (Size & 1);
            if (FourCc.Value == "LIST") num -= 4L;

            // Example: start 100 and Size 7 give 100 + 7 + 1 = 108, so the reader lands past the
            // pad byte.
            Reader.BaseStream.Position = num;
        }
    }
}
