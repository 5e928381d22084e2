using System;
using System.Xml;

namespace GarriTor.Protocols.Adaptive.Dash.Manifest
{
    /// <summary>
    /// MpegDash Representation element
    /// </summary>
    public class Representation : DashManifestElementBase
    {
        public Representation(DashManifestElementBase parent)
            : base(parent, "Representation")
        {
        }

        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        /// <value>
        /// The id.
        /// </value>
        [DashNamed(SpecName = "id")]

        public String Id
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

        /// <summary>
        /// Gets or sets the MIME Type attribute of Representation element
        /// </summary>
        /// <value>
        /// The type of the MIME.
        /// </value>
        [DashNamed(SpecName = "mimeType")]

        public String MimeType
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

        /// <summary>
        /// Gets or sets the codecs.
        /// </summary>
        /// <value>
        /// The codecs.
        /// </value>
        [DashNamed(SpecName = "codecs")]

        public String Codecs 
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

        /// <summary>
        /// This attribute specifies the horizontal (image column) dimension
        /// </summary>
        [DashNamed(SpecName = "width")]
        public Int32 Width
        {
            get
            {
                var prop = FindAttribute(GetDashName());
                // The value is parsed with XmlConvert.ToInt32, so a non-integer attribute throws
                // FormatException instead of falling back to zero; only a missing attribute gives
                // 0.
                return prop != null ? XmlConvert.ToInt32(prop.Value) : 0;
            }
            set
            {
                var prop = CreateAttribute(GetDashName(), XmlConvert.ToString(value));
                AddOrReplaceAttribute(prop);
            }
        }

        /// <summary>
        /// This attribute specifies the vertical (image row) dimension
        /// </summary>
        [DashNamed(SpecName = "height")]

        public Int32 Height 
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
        /// Determines the sampling rate for the media composition in samples per second. It
        /// allows for either a single rate or either horizontal or vertical scan rates, such as for
        /// interlaced video
        /// </summary>
        [DashNamed(SpecName = "frameRate")]

        public String FrameRate
        {
            get
            {
                var prop = FindAttribute(GetDashName());
                return prop != null ? prop.Value : "";
            }
            set
            {
                // The frame rate is kept as a string so forms such as "30000/1001" survive without
                // conversion.
                var prop = CreateAttribute(GetDashName(), value);
                AddOrReplaceAttribute(prop);
            }
        }

        /// <summary>
        /// Determines the aspect ratio of the media within the video in colon-separated integer
        /// form xx:yy, where xx indicates the horizontal sample aspect ratio count and yy
        /// indicates the vertical sample aspect ratio count
        /// </summary>
        [DashNamed(SpecName = "sar")]

        public String Sar 
        {
            get
            {
                var prop = FindAttribute(GetDashName());
                return prop != null ? prop.Value : "";
            }
            set
            {
                // The value is stored as given, with no check that it matches the xx:yy form.
                var prop = CreateAttribute(GetDashName(), value);
                AddOrReplaceAttribute(prop);
            }
        }

        /// <summary>
        /// This attribute specifies the SAP type of the first SAP in the media segment of this
        /// representation. Permitted the values of Stream Access Points are listed in table n8 of
        /// section Chapter 5.
        /// If the attribute is not present, it is not specified
        /// </summary>
        [DashNamed(SpecName = "startWithSAP")]
        public Int32 StartWithSap
        {
            get
            {
                var prop = FindAttribute(GetDashName());
                // A missing attribute reads as 0, which is also a possible written value, so an
                // absent value and an explicit 0 cannot be told apart.
                return prop != null ? XmlConvert.ToInt32(prop.Value) : 0;
            }
            set
            {
                var prop = CreateAttribute(GetDashName(), XmlConvert.ToString(value));
                AddOrReplaceAttribute(prop);
            }
        }


        /// <summary>
        /// Gets or sets the bandwidth.
        /// </summary>
        /// <value>
        /// The bandwidth.
        /// </value>
        [DashNamed(SpecName = "bandwidth")]

        public Int32 BandWidth
        {
            get
            {
                var prop = FindAttribute(GetDashName());
                // Bandwidth is an Int32, so values above 2147483647 cannot be held or parsed.
                return prop != null ? XmlConvert.ToInt32(prop.Value) : 0;
            }
            set
            {
                var prop = CreateAttribute(GetDashName(), XmlConvert.ToString(value));
                AddOrReplaceAttribute(prop);
            }
        }

        /// <summary>
        /// Gets or sets the audio sampling rate.
        /// </summary>
        /// <value>
        /// The audio sampling rate.
        /// </value>
        [DashNamed(SpecName = "audioSamplingRate")]

        public Int32 AudioSamplingRate
        {
            get
            {
                var prop = FindAttribute(GetDashName());
                // Unset sampling rate reads as 0, for example on a video-only representation.
                return prop != null ? XmlConvert.ToInt32(prop.Value) : 0;
            }
            set
            {
                var prop = CreateAttribute(GetDashName(), XmlConvert.ToString(value));
                AddOrReplaceAttribute(prop);
            }
        }
    }
}
