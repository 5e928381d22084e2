/*
 * Generic sample entry that adds nothing to SampleEntry and is built only from an already read box
 * header.
 */
using System.Runtime.CompilerServices;

namespace GarriTor.Container.MP4
{
    public class MpegSampleEntry : SampleEntry
    {
        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MpegSampleEntry(Box box) : base(box)
        {
        }

        #endregion
    }
}
