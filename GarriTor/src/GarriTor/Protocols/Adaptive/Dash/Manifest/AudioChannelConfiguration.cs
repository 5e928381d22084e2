/*
 * Wraps an AudioChannelConfiguration XML element that belongs to a parent manifest element, and
 * exposes its schemeIdUri and value attributes as typed properties. Each getter looks up the
 * attribute named by the property's DashNamed SpecName. When the attribute is absent, the getter
 * falls back to an empty string or 0.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Linq;

namespace GarriTor.Protocols.Adaptive.Dash.Manifest
{
    public class AudioChannelConfiguration : DashManifestElementBase
    {
        public AudioChannelConfiguration(DashManifestElementBase parent)
            : base(parent, "AudioChannelConfiguration")
        {
        }

        /// <summary>
        /// Holds the scheme URI that says how Value is to be interpreted.
        /// </summary>
        [DashNamed(SpecName = "schemeIdUri")]
        public string SchemeIdUri
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                XAttribute xAttribute = FindAttribute(GetDashName());
                if (xAttribute != null)
                {
                    return xAttribute.Value;
                }
                // A missing attribute and one with an empty value both read as an empty string.
                return "";
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The string is written as given, without validation.
                XAttribute xAttribute = CreateAttribute(GetDashName(), value);
                AddOrReplaceAttribute(xAttribute);
            }
        }

        [DashNamed(SpecName = "value")]
        public int Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                XAttribute xAttribute = FindAttribute(GetDashName());
                if (xAttribute != null)
                {
                    // The value is parsed as an integer, so a non-numeric value throws here.
                    return XmlConvert.ToInt32(xAttribute.Value);
                }
                // A missing attribute reads as 0.
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // XmlConvert writes culture-independent integer text, so 2 becomes "2" and -1
                // becomes "-1" whatever the current culture.
                XAttribute xAttribute = CreateAttribute(GetDashName(), XmlConvert.ToString(value));
                AddOrReplaceAttribute(xAttribute);
            }
        }
    }
}
