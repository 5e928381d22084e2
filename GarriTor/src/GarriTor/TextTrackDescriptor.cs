using GarriTor.Helpers.Language;
using GarriTor.Helpers;

namespace GarriTor
{
    /// <summary>
    /// Descriptor for text tracks; created by TrackInfo for MediaContentType.Text.
    /// </summary>
    internal class TextTrackDescriptor : ITrackDescriptor
    {
        /// <summary>
        ///     Gets or sets the language of the text track.
        /// </summary>
        /// <value>The language code.</value>
        public LanguageCode LanguageCode { get; set; }
    }
}
