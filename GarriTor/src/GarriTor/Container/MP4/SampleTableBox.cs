/*
 * Represents the stbl container box, either wrapping a box already read or creating an empty one;
 * it adds no fields or serialization of its own.
 */
using System.Runtime.CompilerServices;

namespace GarriTor.Container.MP4 {
	public class SampleTableBox : Box
    {
        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SampleTableBox(Box box)
            : base(box)
        {
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SampleTableBox()
            : base(BoxType.stbl)
        {
		}
        #endregion
    }
}
