using System.Runtime.CompilerServices;

namespace GarriTor.Container.MP4
{
    /// <summary>
    /// Track Box - Contains a single track in a presentation.
    /// There shall be at least one <see cref="TrackBox"/> in media container
    /// </summary>
    public class TrackBox : Box
    {
        /// <summary>
        /// Track Box - Contains a single track in a presentation.
        /// There shall be at least one <see cref="TrackBox"/> in media container
        /// </summary>
        /// <param name="box"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrackBox(Box box) : base(box)
        {
        }

        /// <summary>
        /// Creates new <see cref="TrackBox"/>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrackBox() : base(BoxType.trak)
        {
        }
    }
}
