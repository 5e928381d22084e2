using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml;
using System.Xml.Linq;

// ReSharper disable once CheckNamespace
namespace GarriTor.Protocols.Adaptive.Dash.Manifest
{
    /// <summary>
    /// MpegDash Presentation element representation
    /// </summary>
    public class Presentation : DashManifestElementBase
    {
        public Presentation()
            : base(null, "MPD")
        {
            root = new XDocument(LevelElement);
        }

        #region fields

        /// <summary>
        /// The document that SerializeTo writes out; it is assigned once and never replaced after
        /// construction.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly XDocument root;

        #endregion

        #region properties

        /// <summary>
        /// Gets or sets the presentation identifier.
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        [DashNamed(SpecName = "id")]

        public string Id
        {
            get
            {
                var prop = FindAttribute(GetDashName());

                return prop != null ? prop.Value : "";
            }
            set
            {
                var prop = CreateAttribute(GetDashName(),value);

                AddOrReplaceAttribute(prop);
            }
        }


        /// <summary>
        /// Gets or sets the type of the presentation.
        /// </summary>
        /// <value>
        /// The type of the presentation.
        /// </value>
        [DashNamed(SpecName = "type")]

        public string PresentationType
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
        /// Gets or sets the min buffer time.
        /// </summary>
        /// <value>
        /// The min buffer time.
        /// </value>
        [DashNamed(SpecName = "minBufferTime")]

        public TimeSpan MinBufferTime
        {
            get
            {
                var prop = FindAttribute(GetDashName());
                // Absent duration attributes read as TimeSpan.Zero, so a zero value and an unset
                // one cannot be distinguished on read.
                return prop != null ? XmlConvert.ToTimeSpan(prop.Value) : TimeSpan.Zero;
            }
            set
            {
                var prop = CreateAttribute(GetDashName(), XmlConvert.ToString(value));

                AddOrReplaceAttribute(prop);
            }
        }


        /// <summary>
        /// Gets or sets the media presentation duration.
        /// </summary>
        /// <value>
        /// The media presentation duration.
        /// </value>
        [DashNamed(SpecName = "mediaPresentationDuration")]

        public TimeSpan MediaPresentationDuration
        {
            get
            {
                var prop = FindAttribute(GetDashName());
                return prop != null ? XmlConvert.ToTimeSpan(prop.Value) : TimeSpan.Zero;
            }
            set
            {
                var prop = CreateAttribute(GetDashName(), XmlConvert.ToString(value));

                AddOrReplaceAttribute(prop);
            }
        }


        /// <summary>
        /// Gets or sets the maximum length of the segment.
        /// </summary>
        /// <value>
        /// The maximum length of the segment.
        /// </value>
        [DashNamed(SpecName = "maxSegmentDuration")]

        public TimeSpan MaxSegmentDuration
        {
            get
            {
                var prop = FindAttribute(GetDashName());
                return prop != null ? XmlConvert.ToTimeSpan(prop.Value) : TimeSpan.Zero;
            }
            set
            {
                var prop = CreateAttribute(GetDashName(), XmlConvert.ToString(value));

                AddOrReplaceAttribute(prop);
            }
        }


        /// <summary>
        /// Gets or sets the time shift buffer depth.
        /// </summary>
        /// <value>
        /// The time shift buffer depth.
        /// </value>
        [DashNamed(SpecName = "timeShiftBufferDepth")]

        public TimeSpan TimeShiftBufferDepth
        {
            get
            {
                var prop = FindAttribute(GetDashName());
                return prop != null ? XmlConvert.ToTimeSpan(prop.Value) : TimeSpan.Zero;
            }
            set
            {
                var prop = CreateAttribute(GetDashName(), XmlConvert.ToString(value));

                AddOrReplaceAttribute(prop);
            }
        }


        /// <summary>
        /// Gets or sets the minimum update period.
        /// </summary>
        /// <value>
        /// The minimum update period.
        /// </value>
        [DashNamed(SpecName = "minimumUpdatePeriod")]

        public TimeSpan MinimumUpdatePeriod 
        {
            get
            {
                var prop = FindAttribute(GetDashName());
                return prop != null ? XmlConvert.ToTimeSpan(prop.Value) : TimeSpan.Zero;
            }
            set
            {
                // Setting any TimeSpan, including zero, writes the attribute; there is no way to
                // remove it through this property.
                var prop = CreateAttribute(GetDashName(), XmlConvert.ToString(value));

                AddOrReplaceAttribute(prop);
            }
        }


        /// <summary>
        /// Gets or sets the time that is lastly generated by this instance.
        /// </summary>
        /// <value>
        /// The time.
        /// </value>
        [DashNamed(SpecName = "publishTime")]

        public DateTime PublishTime 
        {
            get
            {
                var prop = FindAttribute(GetDashName());
                // When the attribute is absent this returns the current UTC time, so two reads can
                // differ and an unset value looks like a real timestamp.
                return prop != null ? XmlConvert.ToDateTime(prop.Value) : DateTime.UtcNow;
            }
            // Only the SerializeTo methods set this, so the stored value always reflects the last
            // save.
            private set
            {
                   
                // Times are written in UTC form, so a local time is converted before it is stored
                // and reads back as the same instant.
                var prop = CreateAttribute(GetDashName(), XmlConvert.ToString(value, XmlDateTimeSerializationMode.Utc));

                AddOrReplaceAttribute(prop);
            }
        }


        /// <summary>
        /// Gets or sets the availability start time.
        /// </summary>
        /// <value>
        /// The availability start time.
        /// </value>
        [DashNamed(SpecName = "availabilityStartTime")]

        public DateTime AvailabilityStartTime 
        {
            get
            {
                var prop = FindAttribute(GetDashName());
                // An absent availability start time reads as the current UTC time, not as a fixed
                // or minimum date.
                return prop != null ? XmlConvert.ToDateTime(prop.Value) : DateTime.UtcNow;
            }
            set
            {
                var prop = CreateAttribute(GetDashName(), XmlConvert.ToString(value, XmlDateTimeSerializationMode.Utc));

                AddOrReplaceAttribute(prop);
            }
        }


        /// <summary>
        /// Gets or sets the availability end time.
        /// </summary>
        /// <value>
        /// The availability end time.
        /// </value>
        [DashNamed(SpecName = "availabilityEndTime")]

        public DateTime AvailabilityEndTime 
        {
            get
            {
                var prop = FindAttribute(GetDashName());
                // An absent end time also reads as the current UTC time, so it cannot be told
                // apart from a window that ends now.
                return prop != null ? XmlConvert.ToDateTime(prop.Value) : DateTime.UtcNow;
            }
            set
            {
                var prop = CreateAttribute(GetDashName(), XmlConvert.ToString(value, XmlDateTimeSerializationMode.Utc));

                AddOrReplaceAttribute(prop);
            }
        }

        /// <summary>
        /// Gets or sets the profiles. It is a mandatory element
        /// </summary>
        /// <value>
        /// The profiles.
        /// </value>
        [DashNamed(SpecName = "profiles")]

        public string Profiles
        {
            get
            {
                var prop = FindAttribute(GetDashName());

                // Profiles is mandatory in the manifest, yet an unset value reads as an empty
                // string and nothing here enforces it.
                return prop != null ? prop.Value : "";
            }
            set
            {
                var prop = CreateAttribute(GetDashName(), value);

                AddOrReplaceAttribute(prop);
            }
        }
        #endregion

        #region public

        /// <summary>
        /// Stores this instaces as a .mpd file.
        /// </summary>
        /// <param name="filename">path of new .mpd file.</param>
        public void SerializeTo(string filename)
        {
            // The publish time is stamped before saving so the written file carries the moment of
            // this save; reordering these lines would write the previous stamp.
            PublishTime = DateTime.UtcNow;
            
            // The file at the given path is overwritten, and failures from XDocument.Save pass
            // straight to the caller.
            root.Save(filename);
        }


        /// <summary>
        /// Serializes the <see cref="Presentation"/> structure to a given stream object
        /// </summary>
        /// <param name="streamToWrite">The stream to write to</param>
        public void SerializeTo(System.IO.Stream streamToWrite)
        {
            // Stamped first for the same reason as the file overload; each call moves the publish
            // time forward.
            PublishTime = DateTime.UtcNow;
            
            // The stream is written to but not closed, so the caller still owns it.
            root.Save(streamToWrite);
        }
        #endregion

    }
}
