using System;
using System.Xml;

namespace GarriTor.Protocols.Adaptive.Dash.Manifest
{
    /// <summary>
    /// SegmentTemplate manifest element representation
    /// </summary>
    public class SegmentTemplate : DashManifestElementBase
    {
        public SegmentTemplate(DashManifestElementBase parent)
            : base(parent, "SegmentTemplate")
        {
        }

        /// <summary>
        /// This attribute specifies a timescale (see Semantics in table 20), in units of
        /// ticks per second.
        /// </summary>

        [DashNamed(SpecName = "timescale")]

        public Int32 Timescale
        {
            get
            {
                var prop = FindAttribute(GetDashName());
                // An unset timescale reads as 0; anything dividing Duration by Timescale must
                // guard against that.
                return prop != null ? XmlConvert.ToInt32(prop.Value) : 0;
            }
            set
            {
                var prop = CreateAttribute(GetDashName(), XmlConvert.ToString(value));
                AddOrReplaceAttribute(prop);
            }
        }



        /// <summary>
        /// This attribute specifies a template for the URL of media Segments
        /// </summary>

        [DashNamed(SpecName = "media")]

        public String Media
        {
            get
            {
                var prop = FindAttribute(GetDashName());
                return prop != null ? prop.Value : "";
            }
            set
            {
                // The template text, including any placeholders, is stored verbatim with no
                // checking.
                var prop = CreateAttribute(GetDashName(), value);
                AddOrReplaceAttribute(prop);
            }
        }

        /// <summary>
        /// This attribute specifies the number of the first sample of the media timeline
        /// </summary>
        [DashNamed(SpecName = "startNumber")]

        public Int32 StartNumber 
        {
            get
            {
                var prop = FindAttribute(GetDashName());
                // A missing startNumber reads as 0, not as a default of 1.
                return prop != null ? XmlConvert.ToInt32(prop.Value) : 0;
            }
            set
            {
                var prop = CreateAttribute(GetDashName(), XmlConvert.ToString(value));
                AddOrReplaceAttribute(prop);
            }
        }

        /// <summary>
        /// Unlike Period.Duration this is an integer count of timescale ticks; for example,
        /// Duration 180000 with Timescale 90000 means 2-second segments.
        /// </summary>
        [DashNamed(SpecName = "duration")]

        public Int32 Duration
        {
            get
            {
                var prop = FindAttribute(GetDashName());
                return prop != null ? XmlConvert.ToInt32(prop.Value) : 0;
            }
            set
            {
                var prop = CreateAttribute(GetDashName(), XmlConvert.ToString(value));
                AddOrReplaceAttribute(prop);
            }
        }

        /// <summary>
        /// This attribute specifies a template for the URL of the Initialization Segment (see
        /// Informative Annex A.1.21).
        /// </summary>
        [DashNamed(SpecName = "initialization")]

        public String Initialization
        {
            get
            {
                var prop = FindAttribute(GetDashName());
                return prop != null ? prop.Value : "";
            }
            set
            {
                var prop = CreateAttribute(GetDashName(), value);
                AddOrReplaceAttribute(prop);
            }
        }

    }
}
