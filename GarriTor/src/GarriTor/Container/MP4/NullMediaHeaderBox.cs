/*
 * Full box with no fields beyond those of FullBox, built only from an already read box header.
 */
using System.Runtime.CompilerServices;

namespace GarriTor.Container.MP4
{
    public class NullMediaHeaderBox : FullBox
    {
        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NullMediaHeaderBox(Box box) : base(box)
        {
        }

        #endregion
    }
}
