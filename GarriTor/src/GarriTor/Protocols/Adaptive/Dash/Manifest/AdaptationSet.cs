/*
 * Exposes the attributes of a DASH AdaptationSet manifest element as typed properties. Each
 * accessor reads or writes one XML attribute through the base helpers FindAttribute,
 * CreateAttribute and AddOrReplaceAttribute, keyed by GetDashName(). The DashNamed SpecName above
 * each property is that attribute's name in the DASH specification. Values go through XmlConvert,
 * so they are written and parsed culture-invariantly, and a missing attribute reads back as an
 * empty string, false or zero.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Linq;

namespace GarriTor.Protocols.Adaptive.Dash.Manifest
{
    /// <summary>
    /// Describes and groups different alternative <see cref="Representation"/>s.
    /// </summary>
    public class AdaptationSet : DashManifestElementBase
    {
        /// <summary>
        /// Creates the element as a child of parent, named AdaptationSet; no attributes exist until
        /// a setter runs, so every getter starts out returning its default.
        /// </summary>
        public AdaptationSet(DashManifestElementBase parent)
            : base(parent, "AdaptationSet")
        {
        }

        [DashNamed(SpecName = "id")]
        public string Id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                XAttribute xAttribute = FindAttribute(GetDashName());
                if (xAttribute != null)
                {
                    return xAttribute.Value;
                }
                return "";
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                XAttribute xAttribute = CreateAttribute(GetDashName(), value);
                AddOrReplaceAttribute(xAttribute);
            }
        }

        [DashNamed(SpecName = "segmentAlignment")]
        public bool SegmentAlignment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                XAttribute xAttribute = FindAttribute(GetDashName());
                // XmlConvert.ToBoolean accepts true, false, 1 or 0, ignoring surrounding
                // whitespace, and throws FormatException on anything else, so a stored value such
                // as True makes this getter throw.
                return xAttribute != null && XmlConvert.ToBoolean(xAttribute.Value);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // XmlConvert.ToString writes lowercase true or false, which the getter reads back;
                // setting false still writes the attribute, so an explicit false and an absent one
                // read the same.
                XAttribute xAttribute = CreateAttribute(GetDashName(), XmlConvert.ToString(value));
                AddOrReplaceAttribute(xAttribute);
            }
        }

        [DashNamed(SpecName = "maxWidth")]
        public int MaxWidth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                XAttribute xAttribute = FindAttribute(GetDashName());
                if (xAttribute != null)
                {
                    // Throws FormatException for non-integer text and OverflowException beyond the
                    // Int32 range, e.g. for 4000000000.
                    return XmlConvert.ToInt32(xAttribute.Value);
                }
                // An absent attribute reads as 0, the same as an explicitly written 0, so callers
                // cannot tell the two apart from this value.
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                XAttribute xAttribute = CreateAttribute(GetDashName(), XmlConvert.ToString(value));
                AddOrReplaceAttribute(xAttribute);
            }
        }

        [DashNamed(SpecName = "maxHeight")]
        public int MaxHeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                XAttribute xAttribute = FindAttribute(GetDashName());
                if (xAttribute != null)
                {
                    // Parsed the same way as MaxWidth, with the same exceptions on bad text.
                    return XmlConvert.ToInt32(xAttribute.Value);
                }
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                XAttribute xAttribute = CreateAttribute(GetDashName(), XmlConvert.ToString(value));
                AddOrReplaceAttribute(xAttribute);
            }
        }

        [DashNamed(SpecName = "maxFrameRate")]
        public string MaxFrameRate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                XAttribute xAttribute = FindAttribute(GetDashName());
                if (xAttribute != null)
                {
                    // Returned as raw text with no parsing, so whatever format is stored passes
                    // through unchanged.
                    return xAttribute.Value;
                }
                return "";
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The value is stored verbatim; nothing here checks that it is a number or a
                // ratio.
                XAttribute xAttribute = CreateAttribute(GetDashName(), value);
                AddOrReplaceAttribute(xAttribute);
            }
        }

        [DashNamed(SpecName = "par")]
        public string Par
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                XAttribute xAttribute = FindAttribute(GetDashName());
                if (xAttribute != null)
                {
                    return xAttribute.Value;
                }
                return "";
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                XAttribute xAttribute = CreateAttribute(GetDashName(), value);
                AddOrReplaceAttribute(xAttribute);
            }
        }

        [DashNamed(SpecName = "lang")]
        public string Lang
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                XAttribute xAttribute = FindAttribute(GetDashName());
                if (xAttribute != null)
                {
                    return xAttribute.Value;
                }
                return "";
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                XAttribute xAttribute = CreateAttribute(GetDashName(), value);
                AddOrReplaceAttribute(xAttribute);
            }
        }
    }
}
