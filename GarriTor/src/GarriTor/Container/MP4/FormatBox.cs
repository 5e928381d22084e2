/*
 * Reads a 32-bit format type value and keeps only its string form, made by Utility, in a private
 * field.
 */
using System.ComponentModel;
using System.Diagnostics;
namespace GarriTor.Container.MP4
{
    public class FormatBox : Box
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        private string Format;

        public FormatBox(Box box)
            : base(box)
        {
            var formatType = streamReader.ReadUnsignedInt32();
            Format = Utility.CreateStringFromTypeValue(formatType);
        }
    }
}
