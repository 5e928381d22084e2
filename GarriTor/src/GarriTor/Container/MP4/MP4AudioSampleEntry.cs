/*
 * Audio sample entry with no fields of its own. One constructor parses it from a read box header,
 * and the other makes a new empty entry of box type mp4a.
 */
using System.Runtime.CompilerServices;

namespace GarriTor.Container.MP4
{
    class MP4AudioSampleEntry : AudioSampleEntry
    {
        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MP4AudioSampleEntry(Box box) : base(box)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MP4AudioSampleEntry() : base(BoxType.mp4a)
        {
        }

        #endregion
    }
}
