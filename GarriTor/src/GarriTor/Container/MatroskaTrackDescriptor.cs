/*
 * Holds the decoding settings for one Matroska track. ParseTrackElements reads the track element's
 * DefaultDuration and walks its ContentEncodings tree. From these it records the default frame
 * duration, the compression kind and any header bytes that were stripped from the frames.
 */
using System.ComponentModel;
namespace GarriTor.Container
{
    using Elements;

    internal class MatroskaTrackDescriptor
    {
        #region Constructors

        /// <summary>
        /// Starts with no content encoding and a zero default duration, which stay in place until
        /// ParseTrackElements finds the matching elements.
        /// </summary>
        public MatroskaTrackDescriptor()
        {
            ContentEncodingType = ContentEncodingType.None;
            DefaultFrameDurationNano = 0;
        }

        #endregion

        #region Properties

        public TrackInfo TrackInfo { get; set; }
        public long DefaultFrameDurationNano { get; set; }

        public ContentEncodingType ContentEncodingType { get; set; }
        /// <summary>
        /// Header bytes taken from ContentCompSettings; null if that element is absent or is not
        /// binary.
        /// </summary>
        public byte[] StrippedHeader;
        #endregion

        #region Methods

        /// <summary>
        /// Walks ContentEncodings, then each ContentEncoding, then each ContentCompression and its
        /// parameters; when several encodings are present, the last matching parameter read wins.
        /// </summary>
        internal void ParseTrackElements(ElementBase track)
        {
            var defaultDurationElement = track.FindFirstChild<ElementUInt>(ElementType.DefaultDuration);
            if (defaultDurationElement != null)
            {
                DefaultFrameDurationNano = defaultDurationElement.Value;
            }
            var contentEncodings = track.FindFirstChild<ElementMasterElement>(ElementType.ContentEncodings);
            if (contentEncodings != null)
            {
                foreach (var contentEncoding in contentEncodings.Children)
                {
                    if (contentEncoding.Id.ElementId == ElementType.ContentEncoding)
                    {
                        foreach (var contentCompression in contentEncoding.Children)
                        {
                            if (contentCompression.Id.ElementId == ElementType.ContentCompression)
                            {
                                foreach (var contentParameter in contentCompression.Children)
                                {
                                    switch (contentParameter.Id.ElementId)
                                    {
                                        // Algorithm 0 maps to Zlib and 3 maps to HeaderStripped;
                                        // any other value keeps the earlier type, so a value of 1
                                        // leaves it at None unless something set it before.
                                        case ElementType.ContentCompAlgo:
                                            var intValue = contentParameter as ElementUInt;
                                            if ((contentParameter as ElementUInt).Value == 0)
                                                ContentEncodingType = ContentEncodingType.Zlib;
                                            if (intValue.Value == 3)
                                                ContentEncodingType = ContentEncodingType.HeaderStripped;
                                            break;
                                        case ElementType.ContentCompSettings:
                                            StrippedHeader = (contentParameter as ElementBinary)?.Data;
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion
    }
}
