using System;

namespace GarriTor.Protocols.Adaptive.Dash.Manifest
{
    /// <summary>
    /// Program Information documentation element
    /// </summary>
    public class ProgramInformation : DashManifestElementBase
    {
        public ProgramInformation(DashManifestElementBase parent)
            : base(parent, "ProgramInformation")
        {
        }

        #region properties
        /// <summary>
        /// URL where more information about program can be found
        /// </summary>
        [DashNamed(SpecName = "moreInformationURL")]

        public String MoreInformationUrl
        {
            get
            {
                var prop = FindAttribute(GetDashName());
                // A missing attribute reads as an empty string, so it looks the same as one
                // explicitly set to empty.
                return prop != null ? prop.Value : "";
            }
            set
            {
                var prop = CreateAttribute(GetDashName(), value);
                AddOrReplaceAttribute(prop);
            }
        }

        /// <summary>
        /// Program title
        /// </summary>
        [DashNamed(SpecName = "Title")]
        public String Title
        {
            get
            {
                // Title is stored as a child element, not an attribute, so FindElement and
                // CreateElement replace the attribute helpers, and the value read is the element's
                // content.
                var prop = FindElement(GetDashName());
                return prop != null ? prop.Value : "";
            }
            set
            {
                var prop = CreateElement(GetDashName(), value);
                AddOrReplaceElement(prop);
            }
        }


        /// <summary>
        /// Copyright of this content
        /// </summary>
        [DashNamed(SpecName = "Copyright")]

        public String Copyright 
        {
            get
            {
                var prop = FindElement(GetDashName());
                return prop != null ? prop.Value : "";
            }
            set
            {
                var prop = CreateElement(GetDashName(), value);

                AddOrReplaceElement(prop);
            }
        }


        /// <summary>
        /// Source of, for instance, live program content
        /// </summary>
        [DashNamed(SpecName = "Source")]
        public String Source
        {
            get
            {
                var prop = FindElement(GetDashName());
                return prop != null ? prop.Value : "";
            }
            set
            {
                var prop = CreateElement(GetDashName(), value);

                AddOrReplaceElement(prop);
            }
        }
        #endregion
    }
}
