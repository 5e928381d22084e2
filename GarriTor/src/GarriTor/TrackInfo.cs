using GarriTor.Helpers;

namespace GarriTor
{
    /// <summary>
    ///     <para>
    ///         Base descriptor component and logical specification of demuxable media track; derived classes are used to
    ///         store descriptor information for demuxed logical streams. If no descriptor component is set after demuxing then
    ///         no appropriate descriptor reader is available in GarriTor, but it indicates the logical unit is valid.
    ///     </para>
    ///     <para>
    ///         TrackInfo holds basic information about a track; like the name of the track, the track number, and the type
    ///         of data the track holds. There are shallow copy methods in some of the classes, to help provide an easy
    ///         interface to get alternate streams for selection maybe user-selectable. This is also the base block of muxable
    ///         streams. Validation should be provided to ensure the chance of conflict of settings are ruled out and there is a
    ///         chance to fix it before muxing fails.
    ///     </para>
    /// </summary>
    public partial class TrackInfo
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="TrackInfo" /> class.
        /// </summary>
        public TrackInfo()
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="TrackInfo" /> class with media category
        /// </summary>
        /// <param name="category">The container media type</param>
        public TrackInfo(MediaContentType category)
        {
            MediaContentType = category;
            // Picks the descriptor subclass from the category so callers can cast Media to the
            // matching type.
            switch (category)
            {
                case MediaContentType.Audio:
                    Media = new AudioTrackDescriptor();
                    break;
                case MediaContentType.Video:
                    Media = new VideoTrackDescriptor();
                    break;
                case MediaContentType.Hint:
                    Media = new HintTrackDescriptor();
                    break;
                case MediaContentType.Text:
                    Media = new TextTrackDescriptor();
                    break;
                // Dvd, and any category not listed, leaves Media null.
                case MediaContentType.Dvd:
                    break;
            }
        }

        /// <summary>
        ///     Gets or sets the type of mux data stream this track has.
        /// </summary>
        /// <value>The type of the logical stream.</value>
        public virtual MediaContentType MediaContentType { get; set; }

        /// <summary>
        ///     Gets or sets the track number.
        /// </summary>
        /// <value>The track number.</value>
        public virtual int TrackNumber { get; set; }

        /// <summary>
        ///     Gets or sets the type of codec coder/decoder
        /// </summary>
        /// <value>The codec kind.</value>
        public virtual Codec Codec { get; set; }

        /// <summary>
        ///     Gets or sets the track descriptor; hold all the track information in this track. If no descriptor component is
        ///     set after demuxing then no appropriate descriptor reader is available in GarriTor, but it indicates the logical unit is valid.
        /// </summary>
        /// <value>The track descriptor.</value>
        public virtual ITrackDescriptor Media { get; set; }

        /// <summary>
        /// MemberwiseClone copies references, so the copy shares the same Media descriptor object;
        /// changing the descriptor through one copy shows in the other.
        /// </summary>
        public virtual TrackInfo ShallowCopy() => MemberwiseClone() as TrackInfo;
    }
}
