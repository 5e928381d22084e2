/*
 * Reads the ODML header list by walking its sub-elements until descriptorElement reports its end.
 * It picks out the dmlh element and skips the rest.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;

namespace GarriTor.Container.AVI
{
    internal class RiffOdmlHeaderList : RiffElement
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private OdmlExtendedAviHeader odmlExtendedAviHeader;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RiffOdmlHeaderList(BinaryReader reader, RiffElement descriptorElement) : base(descriptorElement)
        {
            while (!descriptorElement.EndOfElement)
            {
                var riffElement = new RiffElement(reader);
                // The FourCC comparison ignores case. After the header is read, Skip is called on
                // this list itself, not on the dmlh element, and moves the reader to the end
                // computed from this list's own start and size.
                if (riffElement.FourCc.Value.ToUpper() == "DMLH")
                {
                    OdmlExtendedAviHeader = new OdmlExtendedAviHeader(reader);
                    Skip();
                }
                else
                {
                    riffElement.Skip();
                }
            }
        }

        public OdmlExtendedAviHeader OdmlExtendedAviHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return odmlExtendedAviHeader;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                odmlExtendedAviHeader = value;
            }
        }
    }
}
