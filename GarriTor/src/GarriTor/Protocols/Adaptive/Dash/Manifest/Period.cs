using System;
using System.Xml;

namespace GarriTor.Protocols.Adaptive.Dash.Manifest
{
    /// <summary>
    /// Representation of dash Period element
    /// </summary>
    public class Period : DashManifestElementBase
    {
        public Period(DashManifestElementBase parent)
            : base(parent, "Period")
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
                // A missing attribute reads as an empty string, so an unset id and an id set to ""
                // look the same to callers.
                var prop = FindAttribute(GetDashName());
                return  prop != null ? prop.Value : "";
            }
            set
            {
                var prop = CreateAttribute(GetDashName(), value);
                AddOrReplaceAttribute(prop);
            }
        }

        /// <summary>
        /// Gets or sets the duration.
        /// </summary>
        /// <value>
        /// The duration.
        /// </value>
        [DashNamed(SpecName = "duration")]

        public TimeSpan Duration
        {
            get
            {
                var prop = FindAttribute(GetDashName());
                // Duration is stored as an xs:duration string (for example 90 seconds becomes
                // "PT1M30S"); a missing attribute reads as zero rather than failing.
                return prop != null ? XmlConvert.ToTimeSpan(prop.Value) : TimeSpan.Zero;
            }
           
            set
            {
                var prop = CreateAttribute(GetDashName(), XmlConvert.ToString(value));
                AddOrReplaceAttribute(prop);
            }
        }

        /// <summary>
        /// Gets or sets the start.
        /// </summary>
        /// <value>
        /// The start.
        /// </value>
        [DashNamed(SpecName = "start")]

        public TimeSpan Start 
        {
            get
            {
                var prop = FindAttribute(GetDashName());
                return prop != null ? XmlConvert.ToTimeSpan(prop.Value) : TimeSpan.Zero;
            }

            set
            {
                // Setting the value again replaces the existing attribute, so an element never
                // carries two start attributes.
                var prop = CreateAttribute(GetDashName(), XmlConvert.ToString(value));
                AddOrReplaceAttribute(prop);
            }
        }
    }
}
