/*
 * Reads a Matroska element tree from a BitStreamReader, describes its video, audio and text
 * tracks, and then returns media blocks one at a time. The constructor sets up a cursor that holds
 * the source, a RootReader and a timecode scale that starts at 1000000. Open must succeed before
 * anything else is used: it parses the root, fills Tracks and Segments, and makes the first
 * segment current. ReadBlock and FindCueTime both work on CurrentSegment, and FindCueTime uses the
 * scale that BuildTracks copies into cursor.Length. Two nested classes only hold connection and
 * RTP packet fields.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using GarriTor.Network;
using GarriTor.Rtp;

namespace Support
{
	internal sealed class MatroskaDemuxer
	{
		public List<TrackHolder> Tracks;

		public List<SegmentReader2> Segments;

		public SegmentReader2 CurrentSegment;

		/// <summary>
		/// Shared parse state: Source is the input, Context is the parsed root, and Length holds
		/// the timecode scale in nanoseconds per tick.
		/// </summary>
		private FilterBank.Cursor cursor;

		public MatroskaDemuxer(BitStreamReader reader)
		{
			cursor = new FilterBank.Cursor();
			Segments = new List<SegmentReader2>();
			// Default scale of one millisecond per tick, used when the file has no TimecodeScale.
			long num = 1000000L;
			cursor.Length = num;
			object obj = reader;
			cursor.Source = obj as BitStreamReader;
			object obj2 = new RootReader();
			cursor.Context = (RootReader)obj2;
		}

		/// <summary>
		/// Returns false and leaves Tracks unset unless parsing reports Value2. When no Segment
		/// element exists, CurrentSegment stays null, so ReadBlock and seeking need at least one
		/// segment.
		/// </summary>
		public bool Open()
		{
			ThreeStateKind state = cursor.Context.Parse(cursor.Source);
			if (state != ThreeStateKind.Value2)
			{
				return false;
			}
			object trackEntries = cursor.Context.FindChildren(GarriTor.Container.ElementType.TrackEntry);
			Tracks = BuildTracks((List<Element>)trackEntries);
			object segments = cursor.Context.FindChildren<ClusterReader>(GarriTor.Container.ElementType.Segment);
			foreach (ClusterReader segment in (List<ClusterReader>)segments)
			{
				object segmentReader = new SegmentReader2(segment, cursor.Source);
				Segments.Add(segmentReader as SegmentReader2);
			}
			if (Segments.Count > 0)
			{
				CurrentSegment = Segments[0];
			}
			return true;
		}

		/// <summary>
		/// Makes one TrackHolder per TrackEntry whose type is video, audio or text. Entries of any
		/// other type are skipped, so the result can be shorter than the input.
		/// </summary>
		private List<TrackHolder> BuildTracks(List<Element> trackEntries)
		{
			List<TrackHolder> tracks = new List<TrackHolder>();
			foreach (Element entry in trackEntries)
			{
				ReferenceElement trackType = entry.FindChild(GarriTor.Container.ElementType.TrackType) as ReferenceElement;
				UnsignedElement trackNumber = entry.FindChild<UnsignedElement>(GarriTor.Container.ElementType.TrackNumber);
				// Duration in seconds, or 0 when the segment info lacks Duration or TimecodeScale.
				double duration = 0.0;
				ClusterReader segment = cursor.Context.FindChild<ClusterReader>(GarriTor.Container.ElementType.Segment);
				if (segment != null)
				{
					ClusterReader segmentInfo = segment.FindChild<ClusterReader>(GarriTor.Container.ElementType.SegmentInfo);
					if (segmentInfo != null)
					{
						DoubleReader durationElement = segmentInfo.FindChild<DoubleReader>(GarriTor.Container.ElementType.Duration);
						UnsignedElement timecodeScale = segmentInfo.FindChild<UnsignedElement>(GarriTor.Container.ElementType.TimecodeScale);
						if (durationElement != null && timecodeScale != null)
						{
							// Stored so that FindCueTime converts cue ticks with this file's
							// scale, not the default.
							cursor.Length = timecodeScale.Value;
							// For example, TimecodeScale 1000000 gives scale 1.0, and a Duration
							// of 5000 ticks becomes 5000 ms and then 5 seconds.
							double scale = timecodeScale.Value / 1000000.0;
							duration = durationElement.Value * scale;
							duration /= 1000.0;
						}
					}
				}
				TrackHolder holder = new TrackHolder();
				bool added = false;
				if (trackType.Target == SevenCodes.Value1)
				{
					GarriTor.TrackInfo info = new GarriTor.TrackInfo();
					info.Video = new GarriTor.VideoTrack();
					info.TrackNumber = (int)trackNumber.Value;
					info.Video.Duration = duration;
					// VP8 is the codec when the entry has no CodecId.
					info.Codec = GarriTor.Codec.VP8;
					StringReader codecId = entry.FindChild<StringReader>(GarriTor.Container.ElementType.CodecId);
					if (codecId != null)
					{
						info.Codec = codecId.Result.Codec;
					}
					info.TrackCategory = GarriTor.TrackCategories.Video;
					if (entry.FindChild<UnsignedElement>(GarriTor.Container.ElementType.DefaultDuration) != null)
					{
						info.Video.Framerate = 1000.0 / (entry.FindChild<UnsignedElement>(GarriTor.Container.ElementType.DefaultDuration).Value / 1000000.0);
					}
					else if (entry.FindChild<UnsignedElement>(GarriTor.Container.ElementType.FrameRate) != null)
					{
						info.Video.Framerate = entry.FindChild<DoubleReader>(GarriTor.Container.ElementType.FrameRate).Value;
					}
					Element video = entry.FindChild(GarriTor.Container.ElementType.Video);
					info.Video.Width = (int)video.FindChild<UnsignedElement>(GarriTor.Container.ElementType.PixelWidth).Value;
					info.Video.Height = (int)video.FindChild<UnsignedElement>(GarriTor.Container.ElementType.PixelHeight).Value;
					if (entry.FindChild(GarriTor.Container.ElementType.CodecPrivate) != null)
					{
						DataElement codecPrivate = entry.FindChild(GarriTor.Container.ElementType.CodecPrivate) as DataElement;
						info.Video.DecoderData = codecPrivate.Value;
					}
					holder.Track = info;
					added = true;
				}
				else if (trackType.Target == SevenCodes.Value2)
				{
					GarriTor.TrackInfo info = new GarriTor.TrackInfo();
					info.Audio = new GarriTor.AudioTrack();
					info.TrackNumber = (int)trackNumber.Value;
					info.Audio.Duration = duration;
					// Vorbis is the codec when the entry has no CodecId.
					info.Codec = GarriTor.Codec.Vorbis;
					StringReader codecId = entry.FindChild<StringReader>(GarriTor.Container.ElementType.CodecId);
					if (codecId != null)
					{
						info.Codec = codecId.Result.Codec;
					}
					info.TrackCategory = GarriTor.TrackCategories.Audio;
					Element audio = entry.FindChild(GarriTor.Container.ElementType.Audio);
					info.Audio.SampleFrequency = (int)(audio.FindChild(GarriTor.Container.ElementType.SamplingFrequency) as DoubleReader).Value;
					Element channels = audio.FindChild(GarriTor.Container.ElementType.Channels);
					if (channels != null)
					{
						info.Audio.Channels = (int)(channels as UnsignedElement).Value;
					}
					else
					{
						// A missing Channels element is read as mono.
						info.Audio.Channels = 1;
					}
					if (entry.FindChild(GarriTor.Container.ElementType.CodecPrivate) != null)
					{
						DataElement codecPrivate = entry.FindChild(GarriTor.Container.ElementType.CodecPrivate) as DataElement;
						info.Audio.DecoderData = codecPrivate.Value;
					}
					holder.Track = info;
					added = true;
				}
				else if (trackType.Target == SevenCodes.Value17)
				{
					GarriTor.TrackInfo info = new GarriTor.TrackInfo();
					info.TrackNumber = (int)trackNumber.Value;
					// UTF-8 text is the codec when the entry has no CodecId.
					info.Codec = GarriTor.Codec.Utf8Text;
					StringReader codecId = entry.FindChild<StringReader>(GarriTor.Container.ElementType.CodecId);
					if (codecId != null)
					{
						info.Codec = codecId.Result.Codec;
					}
					info.TrackCategory = GarriTor.TrackCategories.Text;
					holder.Track = info;
					added = true;
				}
				if (added)
				{
					// Content encoding is parsed only for tracks that were kept.
					holder.ParseContentEncoding(entry);
					tracks.Add(holder);
				}
			}
			return tracks;
		}

		/// <summary>
		/// Skips elements until it reaches a SimpleBlock or a Block, and takes a BlockGroup's inner
		/// Block. It returns null when the segment yields no element or a group has no Block. The
		/// block's Position is set to the segment's current timecode.
		/// </summary>
		public FragmentParser ReadBlock()
		{
			object obj = null;
			while (true)
			{
				obj = CurrentSegment.ReadNextBlock();
				if (!(obj is Element))
				{
					return null;
				}
				if (((Element)obj).Descriptor.Id == GarriTor.Container.ElementType.BlockGroup)
				{
					obj = ((Element)obj).FindChild<FragmentParser>(GarriTor.Container.ElementType.Block);
					if (!(obj is Element))
					{
						return null;
					}
				}
				if (((Element)obj).Descriptor.Id == GarriTor.Container.ElementType.SimpleBlock || ((Element)obj).Descriptor.Id == GarriTor.Container.ElementType.Block)
				{
					break;
				}
			}
			((FragmentParser)obj).Position = CurrentSegment.GetTimecode();
			return (FragmentParser)obj;
		}

		/// <summary>
		/// Only the current segment's end flag is used, so every track gets the same status.
		/// </summary>
		public GarriTor.TrackStatus GetTrackStatus(int trackNumber)
		{
			if (CurrentSegment.endReached)
			{
				return GarriTor.TrackStatus.TRACK_EOS;
			}
			return GarriTor.TrackStatus.TRACK_OK;
		}

		/// <summary>
		/// Linear search by track number; returns null when no track matches.
		/// </summary>
		public TrackHolder FindTrack(int trackNumber)
		{
			foreach (TrackHolder track in Tracks)
			{
				if (track.Track.TrackNumber == trackNumber)
				{
					return track;
				}
			}
			return null;
		}

		/// <summary>
		/// Finds the first CuePoint whose time is at or after the requested time in seconds. It
		/// seeks the current segment to that cue's cluster and returns the cue time. It returns 0
		/// when there are no cues, no cue qualifies, or a needed child element is missing.
		/// </summary>
		public double FindCueTime(double time)
		{
			ClusterReader segment = cursor.Context.FindChild<ClusterReader>(GarriTor.Container.ElementType.Segment);
			if (segment == null)
			{
				return 0.0;
			}
			ClusterReader cues = segment.FindChild<ClusterReader>(GarriTor.Container.ElementType.Cues);
			if (cues == null)
			{
				return 0.0;
			}
			double scale = cursor.Length / 1000000.0;
			foreach (Element cuePoint in cues.Children)
			{
				if (cuePoint.Descriptor.Id != GarriTor.Container.ElementType.CuePoint)
				{
					continue;
				}
				UnsignedElement cueTime = cuePoint.FindChild<UnsignedElement>(GarriTor.Container.ElementType.CueTime);
				if (cueTime == null)
				{
					return 0.0;
				}
				// For example, a CueTime of 3000 with scale 1.0 gives 3000 ms, which is 3 seconds.
				double cueSeconds = cueTime.Value * scale / 1000.0;
				if (!(cueSeconds >= time))
				{
					continue;
				}
				ClusterReader positions = cuePoint.FindChild<ClusterReader>(GarriTor.Container.ElementType.CueTrackPositions);
				if (positions == null)
				{
					return 0.0;
				}
				UnsignedElement clusterPosition = positions.FindChild<UnsignedElement>(GarriTor.Container.ElementType.CueClusterPosition);
				if (clusterPosition == null)
				{
					return 0.0;
				}
				// Seeking happens before the return, so the next ReadBlock reads from this
				// cluster.
				CurrentSegment.SeekTo(clusterPosition.Value);
				return cueSeconds;
			}
			return 0.0;
		}

		/// <summary>
		/// Holds fields for one socket connection and its accept operation.
		/// </summary>
		internal sealed class ConnectionState
		{
			internal Socket Socket;

			internal EndPoint RemoteEndPoint;

			internal State State;

			internal ManualResetEvent AcceptEvent;

			internal ServerAcceptOperationCompleteArgs AcceptArgs;
		}

		/// <summary>
		/// Holds an RTP timestamp together with an RTCP type value.
		/// </summary>
		internal sealed class RtpPacketInfo
		{
			internal uint Timestamp;

			internal RTCPType Kind;
		}
	}
}
