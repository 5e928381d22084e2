using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Xml.Linq;

using GarriTor.Helpers;

namespace GarriTor.Adaptive.SmoothStreaming
{
	/*
	 * http://msdn.microsoft.com/en-us/library/ff437555.aspx
	 * NOTE: If an <StreamIndex> element has a Type attribute that is equal to "text" 
	 * then the element MUST NOT contain any <QualityLevel> or <c> elements. 
	 * In other words, a <StreamIndex> element with a Type of "text" only contains a label element and 
	 * no children with chunk-specific information.
	 * 
	 * http://msdn.microsoft.com/en-us/library/ff428633.aspx
	 * A <StreamIndex> element represents a collection of audio, video or text chunk data that collectively 
	 * represents a media track corresponding to a single component of the presentation. For example, video may be 
	 * a single track in a screen capture of a presentation, while a second track in the recording may be the 
	 * script the presenter read during the recording process. That script will likely be delivered by the 
	 * Web server as Timed Text in its own stream, and would have a separate track and stream index.
	 * 
	 * The <StreamIndex> element has a collection of MP4 "mdat"/"moof" pairs that correspond to fragments of 
	 * the corresponding data for that stream. 
	 * Each moof element is represented by a <c/> element, which allows the Smooth Streaming client a 
	 * reconstruct each moof for that stream.
	 */
	public class StreamIndex
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private SmoothStreamingMedia parent;

		/// <summary>
		/// (Required)
		/// This attribute is the media type, which can be "audio", "text" or "video".
		/// 'Video' indicates that the stream index represents video samples, where each sample is a single frame of video. 
		/// 'Audio' indicates that the stream index represents audio samples, where each sample is a collection of audio samples that all 
		/// have the same duration. 
		/// 'Text' indicates that the stream index represents text samples, where each sample is a line of text. 
		/// Conditional
		/// </summary>
		/// <value>The type.</value>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public string Type { get; set; }
		/// <summary>
		/// (Optional)
		/// This attribute represents a description of the media content. 
		/// Subtype could be 'AACL' for AAC audio, or 'WVC1' for video content with the Windows Media Video decoder.
		/// </summary>
		/// <value>The sub type.</value>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public string SubType { get; set; }
		/// <summary>
		/// (Optional)
		/// Container attribute which defines the number of length units that pass in one second, referred to as timescale. 
		/// This attribute MUST appear at least once in the stream index or the presentation. 
		/// If present at the stream index level it MUST be ignored if present on the presentation. 
		/// For example., a time scale of 10,000,000 means that the timestamps are expressed in 10^-7 second units.
		/// </summary>
		/// <value>The time scale.</value>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public ulong? TimeScale { get; set; }
		/// <summary>
		/// (Required)
		/// Name of the track. If @Type is "audio" or "video", this attribute identifies the track. 
		/// If @Type is "text", this val is used to distinguish between multiple text streams when resolving URL templates.
		/// </summary>
		/// <value>The name.</value>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public string Name { get; set; }
		/// <summary>
		/// (Required)
		/// This attribute contains the number of chunks in this stream.
		/// </summary>
		/// <value>The chunks.</value>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public uint? Chunks { get; set; }
		/// <summary>
		/// (Required)
		/// Contains a relative path for the URL of video fragments. 
		/// It maps access to an individual fragment produced by <see cref="Publishing.IngestFilePackager"/>. 
		/// Any matching file (.ismv) found in the publish path will be provided at Silverlight request.
		/// The URL allows for BitRate and Time replacement, for example: 
		/// QualityLevels({bitrate})/Fragments(video={start time})
		/// </summary>
		/// <value>The URL.</value>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
 		public string Url { get; set; }
		/// <summary>
		/// (Optional)
		/// Video Width in pixels of the original content before it was encoded, as per UI layout, for best viewing experience.
		/// </summary>
		/// <value>The max width.</value>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
 		public uint? MaxWidth { get; set; }
		/// <summary>
		/// (Optional)
		/// Video Height in pixels of the original content before it was encoded, as per UI layout, for best viewing experience.
		/// </summary>
		/// <value>The max height.</value>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
 		public uint? MaxHeight { get; set; }
		/// <summary>
		/// (Optional)
		/// Video Width in pixels of the video player window for displaying the content.
		/// </summary>
		/// <value>The display width.</value>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public uint? DisplayWidth { get; set; }
		/// <summary>
		/// (Optional)
		/// Video Height in pixels of the video player window for displaying the content.
		/// </summary>
		/// <value>The display height.</value>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public uint? DisplayHeight { get; set; }
		/// <summary>
		/// (Optional)
		/// The parent stream element.
		/// </summary>
		/// <value>The parent stream index.</value>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public string ParentStreamIndex { get; set; }
		/// <summary>
		/// (Optional)
		/// Language tag of the original content, in RFC3065/RFC1766 format. The element is typically used for audio elements.
		/// </summary>
		/// <value>The language.</value>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public string Language { get; set; }
		/// <summary>
		/// (Optional) 
		/// Defines whether the sample is included in the manifest output.
		/// </summary>
		/// <value>The manifest output.</value>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool? ManifestOutput { get; set; }

		/// <summary>
		/// (Required)
		/// A collection of <see cref="SmoothStreaming.QualityLevel"/> instances. 
		/// Each instance represents a different bitrate version of the stream.
		/// </summary>
		/// <value>The quality levels.</value>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public List<QualityLevel> QualityLevels { get; set; }
		/// <summary>
		/// (Required)
		/// A collection of <see cref="SmoothStreaming.StreamFragment"/> instances. 
		/// Each instance represents the time metadata of a chunk within different bitrate streams.
		/// </summary>
		/// <value>The stream fragments.</value>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public List<StreamFragment> StreamFragments { get; set; }

		public StreamIndex(XElement element, SmoothStreamingMedia parent)
		{
			this.parent = parent;

			Type = (string)element.Attribute(StreamingManifestNames.TypeAttribute);
			SubType = (string)element.Attribute(StreamingManifestNames.SubTypeAttribute);
			Name = (string)element.Attribute(StreamingManifestNames.NameAttribute);
			// A missing or empty name is replaced by a fresh GUID string, so every parsed entry
			// ends up with a non-empty Name and ToXml can always write the required name
			// attribute. The generated name differs on each load.
			if (string.IsNullOrEmpty(Name))
				Name = Guid.NewGuid().ToString();
			// A timescale on the stream index wins over the presentation's; only when the
			// attribute is absent does the parent's value apply, which may itself be null.
			TimeScale = element.Attribute(StreamingManifestNames.TimeScaleAttribute).GetNullableULong();
			if (!TimeScale.HasValue)
				TimeScale = parent.TimeScale;
			Chunks = element.Attribute(StreamingManifestNames.ChunksAttribute).GetNullableUInt();
			Url = (string)element.Attribute(StreamingManifestNames.UrlAttribute);

			MaxWidth = element.Attribute(StreamingManifestNames.MaxWidthAttribute).GetNullableUInt();
			MaxHeight = element.Attribute(StreamingManifestNames.MaxHeightAttribute).GetNullableUInt();
			// Only manifests with major version "1" take this path; a MaxWidth of 0 there means
			// the size was written under the DisplayWidth/DisplayHeight names instead, so both are
			// re-read from those. A missing MaxWidth (null) does not equal 0 and skips the
			// fallback.
			if (parent.MajorVersion == "1")
				if (MaxWidth == 0)
				{
					MaxWidth = element.Attribute(StreamingManifestNames.DisplayWidthAttributeV1).GetNullableUInt();
					MaxHeight = element.Attribute(StreamingManifestNames.DisplayHeightAttributeV1).GetNullableUInt();
				}

			DisplayWidth = element.Attribute(StreamingManifestNames.DisplayWidthAttribute).GetNullableUInt();
			DisplayHeight = element.Attribute(StreamingManifestNames.DisplayHeightAttribute).GetNullableUInt();
			ParentStreamIndex = (string)element.Attribute(StreamingManifestNames.ParentStreamIndexAttribute);
			Language = (string)element.Attribute(StreamingManifestNames.LanguageAttribute);
			ManifestOutput = element.Attribute(StreamingManifestNames.ManifestOutputAttribute).GetNullableBool();

			QualityLevels = new List<QualityLevel>();
			StreamFragments = new List<StreamFragment>();

			// Quality levels are loaded before chunks, and each receives this entry as its owner.
			QualityLevels.AddRange(element.Elements(XName.Get(StreamingManifestNames.QualityLevelElement)).Select(LoadQualityLevel));

			// Each chunk is built with the chunk before it, in document order, so the order of the
			// <c> elements must be kept; the first chunk receives null.
			StreamFragment lastFragment = null;
			// All child elements are walked and only those with the chunk element name are kept,
			// so QualityLevel and other children are skipped here.
			foreach (var fragmentElement in element.Elements())
			{
				if (fragmentElement.Name == StreamingManifestNames.StreamFragmentElement)
				{
					var fragment = new StreamFragment(fragmentElement, this, lastFragment);
					StreamFragments.Add(fragment);
					lastFragment = fragment;
				}
			}
		}

		/// <summary>
		/// Builds an entry from encoded tracks, with one quality level per adaptation. Type, Name,
		/// TimeScale and Url are left unset by this constructor, and ToXml writes Type, Name and
		/// Url unconditionally.
		/// </summary>
		public StreamIndex(SmoothStreamingMedia parent, SmoothStreamingAdaptiveTrackInfo adaptiveTrack)
		{
			QualityLevels = new List<QualityLevel>();
			StreamFragments = new List<StreamFragment>();

			this.parent = parent;

			// Indexes are given in adaptation order starting at 0, e.g. three audio adaptations
			// get 0, 1 and 2. A content type other than Audio or Video adds no quality level and
			// does not advance the index.
			uint index = 0;
			foreach (var adaptation in adaptiveTrack.Adaptations)
			{
				var ql = new QualityLevel(this);
				switch (adaptiveTrack.MediaContentType)
				{
					case MediaContentType.Audio:
						{
							ql.Index = index++;
							// The media is cast with "as"; a descriptor of another type yields
							// null here, and the next member access then throws.
							var audio = (adaptation.Media as AudioTrackDescriptor);
							ql.Bitrate = (uint)audio.Bitrate;
							// Audio decoder data is written in the plain stream form, while video
							// below uses the escaped stream form.
							ql.CodecPrivateData = audio.DecoderSpecificData.ToStringRepresentation(DecoderSpecificDataOutputType.Stream);
							switch (adaptation.Codec)
							{
								case Codec.WmaPro:
									ql.FourCc = StreamingManifestNames.FourCCWma;
									ql.PacketSize = (uint)audio.BlockAlignment;
									break;
								case Codec.Aac:
									ql.FourCc = StreamingManifestNames.FourCCAac;
									// AAC levels get a fixed audio tag of 255 and a packet size of
									// 4 instead of the block alignment used for WMA Pro.
									ql.AudioTag = 255;
									ql.PacketSize = 4;
									break;
								default:
									// An unsupported audio codec is reported through Precondition
									// with the audio-format message; the FourCC is then left
									// unset.
									Precondition.Evaluate(false, MessageStrings.AudioFormatNotSupported);
									break;
							}
							ql.Channels = (uint)audio.Channels;
							ql.SamplingRate = (uint)audio.SampleFrequency;
							ql.BitsPerSample = (uint)audio.BitsPerSample;
							QualityLevels.Add(ql);
						}
						break;
					case MediaContentType.Video:
						{
							ql.Index = index++;
							var video = (adaptation.Media as VideoTrackDescriptor);
							ql.Bitrate = (uint)video.Bitrate;
							ql.CodecPrivateData = video.DecoderSpecificData.ToStringRepresentation(DecoderSpecificDataOutputType.StreamEscaped);
							switch (adaptation.Codec)
							{
								case Codec.H264:
									ql.FourCc = StreamingManifestNames.FourCCH264;
									break;
								case Codec.Vc1:
									ql.FourCc = StreamingManifestNames.FourCCVC1;
									break;
								default:
									// An unsupported video codec is reported the same way with the
									// video-format message.
									Precondition.Evaluate(false, MessageStrings.VideoFormatNotSupported);
									break;
							}
							// The encoded frame size becomes this level's maximum size; the
							// entry's own MaxWidth and MaxHeight stay null.
							ql.MaxWidth = (uint)video.Width;
							ql.MaxHeight = (uint)video.Height;
							QualityLevels.Add(ql);
						}
						break;
				}
			}
		}

		private QualityLevel LoadQualityLevel(XElement element)
		{
			return new QualityLevel(element, this);
		}

		/// <summary>
		/// Needs an exact match on the chunk start time, in the same timescale units; a time inside
		/// a chunk but not at its start returns null. With duplicate times the first chunk in list
		/// order wins.
		/// </summary>
		public StreamFragment FindFragmentByTime(ulong time)
		{
			foreach (var entry in StreamFragments)
				if (entry.Time == time)
					return entry;

			return null;
		}

		/// <summary>
		/// Returns null for an entry with no chunks rather than throwing.
		/// </summary>
		public StreamFragment GetLastStreamFragment()
		{
			return StreamFragments.Count != 0 ? StreamFragments.Last() : null;
		}

		/// <summary>
		/// Only type, name, subtype, chunk count, timescale and URL are written, along with the
		/// quality levels and chunks; sizes, language, parent index and manifest output are not.
		/// Null optional attributes become null content, which XElement ignores.
		/// </summary>
		public XElement ToXml()
		{
			var xel = new XElement(StreamingManifestNames.StreamIndexElement,
				new XAttribute(StreamingManifestNames.TypeAttribute, Type),
				new XAttribute(StreamingManifestNames.NameAttribute, Name),
				SubType != null ? new XAttribute(StreamingManifestNames.SubTypeAttribute, SubType) : null,
				Chunks.HasValue ? new XAttribute(StreamingManifestNames.ChunksAttribute, Chunks) : null,
				TimeScale.HasValue ? new XAttribute(StreamingManifestNames.TimeScaleAttribute, TimeScale) : null,
				new XAttribute(StreamingManifestNames.UrlAttribute, Url),
				QualityLevels.Select(q => q.ToXml()),
				StreamFragments.Select(s => s.ToXml()));

			return xel;
		}

		public string CreateAbsoluteChunkUrl(string baseUrl, QualityLevel qualityLevel, StreamFragment fragment)
		{
			return (baseUrl + Url).Replace(StreamingManifestNames.BitrateTemplate, qualityLevel.Bitrate.ToString()).Replace(StreamingManifestNames.TemplateStartTime, fragment.Time.ToString());
		}
	}
}
