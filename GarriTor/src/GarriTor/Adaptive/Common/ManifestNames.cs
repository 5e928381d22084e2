using System;
using System.Globalization;
using System.Xml.Linq;

namespace GarriTor.Adaptive
{
    /// <summary>
    /// Element, attribute, template and FourCC names of the Smooth Streaming client manifest.
    /// </summary>
    internal static class StreamingManifestNames
    {
        internal const string StreamIndexElement = "StreamIndex";
        internal const string QualityLevelElement = "QualityLevel";
        internal const string StreamFragmentElement = "c";
        internal const string TypeAttribute = "Type";
        internal const string SubTypeAttribute = "Subtype";
        internal const string NameAttribute = "Name";
        internal const string TimeScaleAttribute = "TimeScale";
        internal const string ChunksAttribute = "Chunks";
        internal const string UrlAttribute = "Url";
        internal const string MaxWidthAttribute = "MaxWidth";
        internal const string MaxHeightAttribute = "MaxHeight";
        internal const string DisplayWidthAttribute = "DisplayWidth";
        internal const string DisplayHeightAttribute = "DisplayHeight";
        internal const string DisplayWidthAttributeV1 = "DisplayWidth";
        internal const string DisplayHeightAttributeV1 = "DisplayHeight";
        internal const string ParentStreamIndexAttribute = "ParentStreamIndex";
        internal const string LanguageAttribute = "Language";
        internal const string ManifestOutputAttribute = "ManifestOutput";
        internal const string BitrateTemplate = "{bitrate}";
        internal const string TemplateStartTime = "{start time}";
        internal const string FourCCAac = "AACL";
        internal const string FourCCWma = "WMAP";
        internal const string FourCCH264 = "H264";
        internal const string FourCCVC1 = "WVC1";
    }

    /// <summary>Messages of the Smooth Streaming manifest builder.</summary>
    internal static class MessageStrings
    {
        internal const string AudioFormatNotSupported = "The audio format is not supported.";
        internal const string VideoFormatNotSupported = "The video format is not supported.";
    }

    /// <summary>Typed reads of optional manifest attributes: null when the attribute is absent.</summary>
    internal static class ManifestXmlExtensions
    {
        internal static uint? GetNullableUInt(this XAttribute attribute)
        {
            return attribute == null ? (uint?)null : uint.Parse(attribute.Value, CultureInfo.InvariantCulture);
        }

        internal static ulong? GetNullableULong(this XAttribute attribute)
        {
            return attribute == null ? (ulong?)null : ulong.Parse(attribute.Value, CultureInfo.InvariantCulture);
        }

        internal static bool? GetNullableBool(this XAttribute attribute)
        {
            return attribute == null ? (bool?)null : bool.Parse(attribute.Value);
        }

        internal static bool AttributeExists(this XElement element, string name)
        {
            return element.Attribute(name) != null;
        }
    }
}
