/*
 * Audio sample entry that adds no fields to AudioSampleEntry and is built only from an already
 * read box header.
 */
using System.Runtime.CompilerServices;

namespace GarriTor.Container.MP4
{
    public class MP3AudioSampleEntry : AudioSampleEntry
    {
        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MP3AudioSampleEntry(Box box) : base(box)
        {
        }

        #endregion
    }
}
