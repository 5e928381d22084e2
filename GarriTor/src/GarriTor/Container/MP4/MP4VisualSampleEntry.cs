/*
 * Visual sample entry with no fields of its own. It is either parsed from a read box header or
 * created empty with box type mp4v.
 */
using System.Runtime.CompilerServices;

namespace GarriTor.Container.MP4
{
    public class MP4VisualSampleEntry : VisualSampleEntry
    {
        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MP4VisualSampleEntry(Box box) : base(box)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MP4VisualSampleEntry() : base(BoxType.mp4v)
        {
        }

        #endregion
    }
}
