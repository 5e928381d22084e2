namespace GarriTor
{
    /// <summary>
    /// Video descriptor; TrackInfo fills Bitrate, Width, Height and Framerate from a
    /// VideoEncoderConfiguration.
    /// </summary>
    public class VideoTrackDescriptor : ITrackDescriptor
    {
        /// <summary>
        ///     Gets or sets the track bitrate.
        /// </summary>
        /// <value>The bitrate.</value>
        public int Bitrate { get; set; }

        /// <summary>
        ///     Gets or sets the framerate.
        /// </summary>
        /// <value>The framerate.</value>
        public double Framerate { get; set; }

        /// <summary>
        ///     Gets or sets the slice of picture height.
        /// </summary>
        /// <value>The height.</value>
        public int Height { get; set; }

        /// <summary>
        ///     Gets or sets the slice of picture width.
        /// </summary>
        /// <value>The width.</value>
        public int Width { get; set; }
    }
}
