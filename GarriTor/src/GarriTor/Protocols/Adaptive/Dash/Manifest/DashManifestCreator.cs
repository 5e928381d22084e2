/*
 * Builds an MPEG-DASH manifest (MPD) as an XML tree in memory and saves it to a file or a stream.
 * Each writer owns one Presentation root. AddTrack creates a single Period the first time it is
 * called, then adds one AdaptationSet holding one Representation and SegmentTemplate for each
 * audio or video track. Manifest objects derive from DashManifestElementBase, which pairs each
 * object with an XElement in the MPD namespace. AddChild keeps the object tree and the XML tree in
 * step. The expected order is: construct a writer, call AddTrack once per track, then call
 * WriteTo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Xml.Linq;
using GarriTor.Helpers;

namespace GarriTor.Protocols.Adaptive.Dash.Manifest
{
    /// <summary>
    /// Copies every presentation-level timing value from the configuration once, in the
    /// constructor. WriteTo does not read them again, so later changes to the configuration do not
    /// reach the manifest.
    /// </summary>
    public class DashDynamicPresentationWriter : IDashPresentationWriter
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly DashDynamicWriterConfiguration configuration;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly DashIsoWriter dashIsoWriter;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Presentation presentation;

        public DashDynamicPresentationWriter(DashIsoWriter dashIsoWriter, DashDynamicWriterConfiguration configuration)
        {
            presentation = new Presentation();
            this.dashIsoWriter = dashIsoWriter;
            this.configuration = configuration;

            Presentation.Profiles = configuration.ProfileUrn;
            // The presentation and its period both get ug.dq as their Id.
            Presentation.Id = ug.dq;
            Presentation.PresentationType = ug.dr;

            // Captured once, in UTC, when the writer is created, so every manifest this instance
            // writes shows the same start time.
            Presentation.AvailabilityStartTime = DateTime.UtcNow;

            Presentation.MaxSegmentDuration = configuration.SegmentDuration;
            Presentation.MinBufferTime = configuration.MinimumBufferTime;
            Presentation.MinimumUpdatePeriod = configuration.MinimumUpdatePeriod;
            Presentation.TimeShiftBufferDepth = configuration.TimeShiftBufferDepth;
            Presentation.MediaPresentationDuration = configuration.PresentationDuration;
        }

        public Presentation Presentation => presentation;

        public void AddTrack(TrackInfo trackInfo, string initSegmentName, string segmentName)
        {
            // Only one Period ever exists. The first call creates it, and every later track is
            // added to that same Period.
            if (!Presentation.Children.Any(c => c is Period))
            {
                Presentation.AddChild<Period>();
            }

            var period = Presentation.Children.FirstOrDefault(c => c is Period) as Period;
            // Id and Start are set again on every call, but always to the same values, so repeated
            // calls leave them unchanged.
            period.Id = ug.dq;
            period.Start = TimeSpan.Zero;

            // The AdaptationSet is added before the media type is checked. A track that is neither
            // Audio nor Video leaves an empty set, and each call adds a new set even for a track
            // that was already added.
            var adaptationSet = period.AddChild<AdaptationSet>();
            adaptationSet.SegmentAlignment = true;
            adaptationSet.Lang = ug.dw;

            if (trackInfo.MediaContentType == MediaContentType.Audio)
            {
                var removeMeWhenUsable = trackInfo.Media.As<AudioTrackDescriptor>();
                var representation = adaptationSet.AddChild<Representation>();
                representation.Id = trackInfo.TrackNumber.ToString();
                representation.MimeType = ug.dx;
                representation.Codecs = ug.dy;
                representation.AudioSamplingRate = removeMeWhenUsable.SampleFrequency;
                // The bandwidth is a fixed constant and does not depend on the track.
                representation.BandWidth = 438598;
                representation.AddChild<AudioChannelConfiguration>().Value = removeMeWhenUsable.Channels;
                var segmentTemplate = representation.AddChild<SegmentTemplate>();
                // The timescale is the sample rate, so segment durations are counted in samples.
                segmentTemplate.Timescale = removeMeWhenUsable.SampleFrequency;
                segmentTemplate.Media = segmentName;
                segmentTemplate.StartNumber = 1;
                // Converts the configured segment length into timescale ticks and truncates toward
                // zero. For example, 2 s at 48000 Hz gives 96000.
                segmentTemplate.Duration = (int)(configuration.SegmentDuration.TotalSeconds * segmentTemplate.Timescale);
                segmentTemplate.Initialization = initSegmentName;
            }

            if (trackInfo.MediaContentType == MediaContentType.Video)
            {
                var removeMeWhenUsable = trackInfo.Media.As<VideoTrackDescriptor>();
                adaptationSet.MaxWidth = removeMeWhenUsable.Width;
                adaptationSet.MaxHeight = removeMeWhenUsable.Height;
                // A positive rate is truncated to a whole number before formatting, so 29.97 is
                // written as "29". A rate of zero or less uses ug.dz instead.
                if (removeMeWhenUsable.Framerate > 0)
                {
                    adaptationSet.MaxFrameRate = ((int)removeMeWhenUsable.Framerate).ToString();
                }
                else
                {
                    adaptationSet.MaxFrameRate = ug.dz;
                }

                // Width and height are divided by the same value to form the picture aspect ratio.
                // With a divisor of 120, 1920x1080 becomes "16:9".
                var gcd = removeMeWhenUsable.Width.GreatestCommonDivisor(removeMeWhenUsable.Height);
                adaptationSet.Par = string.Format("{0}:{1}", removeMeWhenUsable.Width / gcd, removeMeWhenUsable.Height / gcd);
                adaptationSet.Lang = ug.dw;
                var representation = adaptationSet.AddChild<Representation>();
                representation.Id = trackInfo.TrackNumber.ToString();
                representation.MimeType = ug.ea;
                representation.Codecs = ug.eb;
                representation.Width = removeMeWhenUsable.Width;
                representation.Height = removeMeWhenUsable.Height;
                if (removeMeWhenUsable.Framerate > 0)
                {
                    representation.FrameRate = ((int)removeMeWhenUsable.Framerate).ToString();
                }
                else
                {
                    representation.FrameRate = ug.dz;
                }
                representation.Sar = ug.ec;
                // Sets StartWithSap to 1 on every video representation.
                representation.StartWithSap = 1;
                representation.BandWidth = 438598;
                var segmentTemplate = representation.AddChild<SegmentTemplate>();
                // Timescale is the frame rate times 1000, so fractional rates keep three decimals:
                // 29.97 fps gives 29970. A frame rate of zero or less falls back to a timescale of
                // 1000 ticks per second, so Duration below is then counted in milliseconds.
                segmentTemplate.Timescale = removeMeWhenUsable.Framerate > 0 ? (int)(removeMeWhenUsable.Framerate * 1000) : 1000;
                segmentTemplate.Initialization = initSegmentName;
                segmentTemplate.Media = segmentName;
                segmentTemplate.StartNumber = 1;
                // For a 2 s segment at 29.97 fps, the timescale is 29970 and the duration is 59940
                // ticks.
                segmentTemplate.Duration = (int)(configuration.SegmentDuration.TotalSeconds * segmentTemplate.Timescale);
            }
        }

        /// <summary>
        /// The file name is resolved against configuration.BasePath. The stream overload ignores
        /// BasePath.
        /// </summary>
        public void WriteTo(string filename)
        {
            var fileToSave = Path.Combine(configuration.BasePath, filename);
            Presentation.SerializeTo(fileToSave);
        }

        public void WriteTo(Stream streamToWriteTo)
        {
            Presentation.SerializeTo(streamToWriteTo);
        }
    }

    /// <summary>
    /// Base of every manifest node. Each instance wraps exactly one XElement (LevelElement).
    /// Subclasses write their values as attributes on it through the helpers below. Children is
    /// filled only through AddChild, so XML added any other way has no matching object.
    /// </summary>
    public abstract class DashManifestElementBase
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static readonly XNamespace DashNamespace;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly List<DashManifestElementBase> children;

        protected internal XElement LevelElement;

        /// <summary>
        /// Set from the constructor argument. AddChild&lt;T&gt;() passes this, so children created
        /// that way point back to their parent.
        /// </summary>
        protected internal DashManifestElementBase ParentObject;

        protected DashManifestElementBase(DashManifestElementBase parentObject, string levelElementName)
        {
            children = new List<DashManifestElementBase>();
            ParentObject = parentObject;
            LevelElement = new XElement(DashNamespace + levelElementName);
        }

        public IReadOnlyList<DashManifestElementBase> Children => children;

        protected void AddAttribute(XElement element, XAttribute attribute)
        {
            element.Add(attribute);
        }

        protected void RemoveAttribute(XElement element, XAttribute attribute)
        {
            // Removes only the attribute whose name matches. Nothing happens when it is absent.
            element.Attribute(attribute.Name)?.Remove();
        }

        /// <summary>
        /// The string is converted to an XName with no namespace, so only unqualified attribute
        /// names match. Returns null when there is no match.
        /// </summary>
        protected XAttribute FindAttribute(XElement element, string name)
        {
            return element.Attributes().FirstOrDefault(e => e.Name == name);
        }

        protected XAttribute FindAttribute(string name)
        {
            return LevelElement.Attributes().FirstOrDefault(e => e.Name == name);
        }

        protected XAttribute CreateAttribute(string name, string value)
        {
            return new XAttribute(name, value);
        }

        protected void AddOrReplaceAttribute(XElement element, XAttribute attribute)
        {
            if (FindAttribute(attribute.Name.ToString()) == null)
            {
                element.Add(attribute);
                return;
            }
            RemoveAttribute(element, attribute);
            AddAttribute(element, attribute);
        }

        /// <summary>
        /// Works on LevelElement. Setting the same attribute twice leaves a single attribute
        /// holding the newer value, not two copies.
        /// </summary>
        protected void AddOrReplaceAttribute(XAttribute attribute)
        {
            AddOrReplaceAttribute(LevelElement, attribute);
        }

        protected XElement FindElement(XElement element, string name)
        {
            // Looks only at direct children, not deeper descendants, and returns the first match
            // or null.
            return element.Elements().FirstOrDefault(e => e.Name == name);
        }

        protected XElement FindElement(string name)
        {
            return FindElement(LevelElement, name);
        }

        protected void AddOrReplaceElement(XElement element, XElement newElement)
        {
            if (FindElement(newElement.Name.ToString()) == null)
            {
                element.Add(newElement);
                return;
            }
            RemoveElement(element, newElement);
            AddElement(element, newElement);
        }

        protected void AddOrReplaceElement(XElement newElement)
        {
            AddOrReplaceElement(LevelElement, newElement);
        }

        protected XElement CreateElement(string name, string value)
        {
            return new XElement(name, value);
        }

        protected void AddElement(XElement element, XElement newElement)
        {
            element.Add(newElement);
        }

        protected void RemoveElement(XElement element, XElement newElement)
        {
            // Removes only the first direct child with that name.
            element.Element(newElement.Name)?.Remove();
        }

        protected string GetPropertyName()
        {
            // Frame 1 is the caller. When called from inside a property accessor, stripping "set_"
            // and "get_" turns set_Width into Width.
            return new StackTrace().GetFrame(1).GetMethod().Name.Replace("set_", "").Replace("get_", "");
        }

        protected string GetDashName()
        {
            // Finds the calling property's name the same way GetPropertyName does, then returns
            // the SpecName of the DashNamedAttribute that GetDashNamedAttribute finds for it on
            // the runtime type.
            var propertyName = new StackTrace().GetFrame(1).GetMethod().Name.Replace("set_", "").Replace("get_", "");
            return GetType().GetDashNamedAttribute(propertyName).SpecName;
        }

        /// <summary>
        /// Appends the child's XML element and records the object, in that order, so document order
        /// matches Children order. ParentObject of the passed object is left as it is.
        /// </summary>
        public T AddChild<T>(T childObject)
            where T : DashManifestElementBase
        {
            LevelElement.Add(childObject.LevelElement);
            children.Add(childObject);
            return childObject;
        }

        public T AddChild<T>()
            where T : DashManifestElementBase
        {
            // T must have a public constructor that takes the parent element as its single
            // argument. Activator throws if there is none.
            return AddChild((T)Activator.CreateInstance(typeof(T), this));
        }

        public void AddComment(string comment)
        {
            // The comment is added after any existing content, so it appears at the point in the
            // element where it was added.
            var commentElement = new XComment(comment);
            LevelElement.Add(commentElement);
        }

        static DashManifestElementBase()
        {
            DashNamespace = "urn:mpeg:dash:schema:mpd:2011";
        }
    }

    /// <summary>
    /// Maps a manifest property to its name in the DASH specification, read through SpecName. The
    /// parameterless constructor leaves SpecName null until it is set.
    /// </summary>
    public class DashNamedAttribute : Attribute
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string specName;

        public DashNamedAttribute()
        {
        }

        public DashNamedAttribute(string specName)
        {
            SpecName = specName;
        }

        public string SpecName
        {
            get
            {
                return specName;
            }
            set
            {
                specName = value;
            }
        }
    }

    /// <summary>
    /// Sets fewer presentation values in the constructor than the dynamic writer: no Id, type,
    /// availability start, update period or time-shift depth. Period duration comes from the
    /// tracks, and MediaPresentationDuration is assigned each time the manifest is written.
    /// </summary>
    public class DashStaticPresentationWriter : IDashPresentationWriter
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly DashStaticWriterConfiguration configuration;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly DashIsoWriter dashIsoWriter;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly Presentation presentation;

        public DashStaticPresentationWriter(DashIsoWriter dashIsoWriter, DashStaticWriterConfiguration configuration)
        {
            presentation = new Presentation();
            this.dashIsoWriter = dashIsoWriter;
            this.configuration = configuration;

            Presentation.Profiles = configuration.ProfileUrn;

            Presentation.MaxSegmentDuration = configuration.SegmentDuration;
            Presentation.MinBufferTime = configuration.MinimumBufferTime;
        }

        public Presentation Presentation => presentation;

        public void AddTrack(TrackInfo trackInfo, string initSegmentName, string segmentName)
        {
            if (!Presentation.Children.Any(c => c is Period))
            {
                Presentation.AddChild<Period>();
            }
            var period = Presentation.Children.FirstOrDefault(c => c is Period) as Period;
            // Only a positive media duration is used. Each qualifying track overwrites the value,
            // so the last one added wins. If no track has one, Period.Duration is never set.
            if (trackInfo.Media.Duration > TimeSpan.Zero)
            {
                period.Duration = trackInfo.Media.Duration;
            }

            var adaptationSet = period.AddChild<AdaptationSet>();
            adaptationSet.SegmentAlignment = true;
            // The period gets no Id or Start here, unlike in the dynamic writer.
            adaptationSet.Lang = ug.dw;

            if (trackInfo.MediaContentType == MediaContentType.Audio)
            {
                var removeMeWhenUsable = trackInfo.Media.As<AudioTrackDescriptor>();
                var representation = adaptationSet.AddChild<Representation>();
                representation.Id = trackInfo.TrackNumber.ToString();
                representation.MimeType = ug.dx;
                representation.Codecs = ug.dy;
                representation.AudioSamplingRate = removeMeWhenUsable.SampleFrequency;
                representation.BandWidth = 438598;
                representation.AddChild<AudioChannelConfiguration>().Value = removeMeWhenUsable.Channels;
                var segmentTemplate = representation.AddChild<SegmentTemplate>();
                segmentTemplate.Timescale = removeMeWhenUsable.SampleFrequency;
                segmentTemplate.Media = segmentName;
                segmentTemplate.StartNumber = 1;
                segmentTemplate.Duration = (int)(configuration.SegmentDuration.TotalSeconds * segmentTemplate.Timescale);
                segmentTemplate.Initialization = initSegmentName;
            }

            if (trackInfo.MediaContentType == MediaContentType.Video)
            {
                var removeMeWhenUsable = trackInfo.Media.As<VideoTrackDescriptor>();
                adaptationSet.MaxWidth = removeMeWhenUsable.Width;
                adaptationSet.MaxHeight = removeMeWhenUsable.Height;
                if (removeMeWhenUsable.Framerate > 0)
                {
                    adaptationSet.MaxFrameRate = ((int)removeMeWhenUsable.Framerate).ToString();
                }
                else
                {
                    adaptationSet.MaxFrameRate = ug.dz;
                }

                var gcd = removeMeWhenUsable.Width.GreatestCommonDivisor(removeMeWhenUsable.Height);
                adaptationSet.Par = string.Format("{0}:{1}", removeMeWhenUsable.Width / gcd, removeMeWhenUsable.Height / gcd);
                adaptationSet.Lang = ug.dw;
                var representation = adaptationSet.AddChild<Representation>();
                representation.Id = trackInfo.TrackNumber.ToString();
                representation.MimeType = ug.ea;
                representation.Codecs = ug.eb;
                representation.Width = removeMeWhenUsable.Width;
                representation.Height = removeMeWhenUsable.Height;
                if (removeMeWhenUsable.Framerate > 0)
                {
                    representation.FrameRate = ((int)removeMeWhenUsable.Framerate).ToString();
                }
                else
                {
                    representation.FrameRate = ug.dz;
                }

                representation.Sar = ug.ec;
                representation.StartWithSap = 1;
                representation.BandWidth = 438598;
                var segmentTemplate = representation.AddChild<SegmentTemplate>();
                // Each branch of this conditional produces a whole number, because the positive
                // branch is cast to int and the other is the literal 1000.
                segmentTemplate.Timescale = removeMeWhenUsable.Framerate > 0 ? (int)(removeMeWhenUsable.Framerate * 1000) : 1000;
                segmentTemplate.Initialization = initSegmentName;
                segmentTemplate.Media = segmentName;
                segmentTemplate.StartNumber = 1;
                // For a 2 s segment at 25 fps, the timescale is 25000 and the duration is 50000
                // ticks.
                segmentTemplate.Duration = (int)(configuration.SegmentDuration.TotalSeconds * segmentTemplate.Timescale);
            }
        }

        public void WriteTo(string filename)
        {
            // Read from the configuration at write time, so a value changed after construction is
            // still written. Both WriteTo overloads do this before serializing.
            Presentation.MediaPresentationDuration = configuration.PresentationDuration;
            var fileToSave = Path.Combine(configuration.BasePath, filename);
            Presentation.SerializeTo(fileToSave);
        }

        public void WriteTo(Stream streamToWriteTo)
        {
            Presentation.MediaPresentationDuration = configuration.PresentationDuration;
            Presentation.SerializeTo(streamToWriteTo);
        }
    }
}
