/*
 * Holds the top-level description of a DASH presentation: its base URLs, periods, profile, minimum
 * buffer time and total duration.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.XPath;
using GarriTor.MP4Toolkit;

namespace GarriTor.Dash
{
    public class MediaDescription
    {
        public Uri FirstBaseURL;
        public List<Uri> BackupBaseURLs = new List<Uri>();
        public List<Period> Periods = new List<Period>();
        public DashProfile Profile;
        public TimeSpan MinimumBufferTime;

        TimeSpan _PresentationDuration;
        /// <summary>
        /// Receives the presentation passed to the constructor.
        /// </summary>
        SampleSizeBox.PeriodContext context = new SampleSizeBox.PeriodContext();

        public TimeSpan PresentationDuration
        {
            get { return _PresentationDuration; }
            // Only code in this assembly can set the duration; other callers can only read it.
            internal set { _PresentationDuration = value; }
        }

        public MediaDescription(DashMediaPresentation presentation)
        {
            context.Presentation = presentation;
        }
    }
}
