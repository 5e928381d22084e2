using System.Runtime.CompilerServices;

namespace GarriTor.Container.MP4
{
    /// <summary>
    /// Provides references from the containing track to other tracks,
    /// encased within <see cref="GarriTor.Container.MP4.TrackReferenceTypeBox"/>.
    /// </summary>
    public class TrackReferenceBox : Box
    {
        /// <summary>
        /// Provides references from the containing track to other tracks,
        /// encased within <see cref="GarriTor.Container.MP4.TrackReferenceTypeBox"/>.
        /// </summary>
        /// <param name="box"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrackReferenceBox(Box box) : base(box)
        {
        }
    }
}
