/*
 * Reads a RIFF list. The header comes from an element that was already read, and the constructor
 * then reads the 4-byte list type from the stream.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;

namespace GarriTor.Container.AVI
{
    internal class RiffList : RiffElement
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private RiffFourCc listFourCc;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RiffList(BinaryReader reader, RiffElement elementDescriptor) : base(elementDescriptor)
        {
            ListFourCc = RiffFourCc.CreateAndRead(reader);
        }

        public RiffFourCc ListFourCc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return listFourCc;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                listFourCc = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Skip()
        {
            // Size counts the list type already read, so advancing by Size - 4 lands at the end of
            // the list's contents.
            Reader.BaseStream.Position += Size - 4u;
        }
    }
}
