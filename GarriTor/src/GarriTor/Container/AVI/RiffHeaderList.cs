/*
 * Parses the AVI main header list. The constructor creates an AviHeader on the same reader. Parse
 * reads the next element header and hands off to AviHeader.Parse only if that element's FourCC is
 * avih, in any case. The ODML header list is not read here; it is stored through its setter.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;

namespace GarriTor.Container.AVI
{
    internal class RiffHeaderList
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly BinaryReader reader;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private RiffOdmlHeaderList odmlHeaderList;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly AviHeader aviHeader;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RiffHeaderList(BinaryReader reader)
        {
            this.reader = reader;
            aviHeader = new AviHeader(reader);
        }

        public RiffOdmlHeaderList OdmlHeaderList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return odmlHeaderList;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                odmlHeaderList = value;
            }
        }

        public AviHeader AviHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return aviHeader;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Parse()
        {
            var riffElement = new RiffElement(reader);
            // The && short-circuits, so a mismatched FourCC returns false without touching
            // AviHeader and leaves the reader just after the 8-byte element header.
            return riffElement.FourCc.Value.ToUpper() == "AVIH" && AviHeader.Parse();
        }
    }
}
