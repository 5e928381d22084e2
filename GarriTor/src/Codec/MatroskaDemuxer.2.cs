/*
 * Demultiplexes a WebM/Matroska stream. ReadClusters parses the whole element tree from the
 * wrapped stream once. It turns each TrackEntry that has a type and a number into a TrackParser,
 * and wraps each Segment element in a SegmentReader, making the first one current. ReadBlock,
 * GetStreamStatus and FindCueTime all work through CurrentCluster, so they need ReadClusters to
 * have returned true with at least one segment found. The timecode scale read while building
 * tracks is kept in TimecodeMultiplier, and FindCueTime later uses it to turn cue times into
 * seconds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GarriTor;
using GarriTor.Container;

namespace Codec
{
	/// <summary>
	/// Implementation of Demuxer for webm.
	/// </summary>
    sealed class MatroskaDemuxer
    {
        /// <summary>
        /// Holds the parsed element tree after ReadClusters; TrackListFactory and FindCueTime look
        /// up the Segment element in it again.
        /// </summary>
        ElementReader parser;
		public List<TrackParser> Tracks;	///< List of track information.
        public List<SegmentReader> Clusters;	///< List of segment readers.
        public SegmentReader CurrentCluster;	///< The current segment reader.
        /// <summary>
        /// Timecode scale in nanoseconds per tick. It starts at 1,000,000 (one millisecond per
        /// tick) and is replaced only when TrackListFactory finds both a Duration and a
        /// TimecodeScale in the segment info.
        /// </summary>
        private long TimecodeMultiplier;

        /// <summary>
        /// The same wrapped stream instance is handed to every SegmentReader created in
        /// ReadClusters.
        /// </summary>
        private VersionedFullBox.StreamHolder IoStream;

        public MatroskaDemuxer(BitStreamReader InIoStream)
        {
            IoStream = new VersionedFullBox.StreamHolder();

            Clusters = new List<SegmentReader>();
            TimecodeMultiplier = 1000000;
            IoStream.Stream = InIoStream;
            parser = new ElementReader();
        }

		/**
			* analyze and parse webm streams
			* @return true: it is a webm stream 
			*		  false: it is not a webm stream
			*/
        public bool ReadClusters()
        {
			object currentElement;
            object segment;


            // Only a result of Error rejects the stream; any other ReadResult value goes on to
            // track and segment extraction.
            if (parser.Read(IoStream.Stream) != ReadResult.Error)
            {
                currentElement = parser.FindAll(ElementType.TrackEntry);
            }
            else
            {
                return false;
            }


			
			Tracks  = TrackListFactory(currentElement as List<ElementBox>);

            segment = parser.FindAll<MasterElement>(ElementType.Segment);

            foreach (MasterElement e in segment as List<MasterElement>)
            {

                Clusters.Add(new SegmentReader(e, IoStream.Stream));
            }

            // When no Segment was found, CurrentCluster stays unset, yet the method still returns
            // true.
            if (Clusters.Count > 0)
            {
                CurrentCluster = Clusters[0];

            }

            return true;
        }

		/**
		 * @brief create a track parser list
		 *
		 * Finds the different streams in the file and inits a track parser for each
		 * one.
		 * @param list of webm tracks
		 * @return list of track parsers
		 */
		private List<TrackParser> TrackListFactory(List<ElementBox> tracks)
        {
            List<TrackParser> outputList;
			HeaderReader trackType;
			TimestampReader trackId, tmc;
			MasterElement segment, segmentInfo;
			FloatElement durationElement;
            double duration;

            outputList = new List<TrackParser>();

            foreach (ElementBox element in tracks)
            {
                trackType = element.FindChild(ElementType.TrackType) as HeaderReader;
                trackId = element.FindChild<TimestampReader>(ElementType.TrackNumber);
                // Entries lacking TrackType or TrackNumber are dropped without error.
                if (trackType == null || trackId == null)
                {
                    continue;
                }

				// Duration is recomputed for every track from the shared segment info, so all
				// tracks get the same value; it stays 0 when Duration or TimecodeScale is missing.
				duration = 0;
				segment = parser.FindChild<MasterElement>(ElementType.Segment);
				if (segment != null)
				{
					segmentInfo = segment.FindChild<MasterElement>(ElementType.SegmentInfo);
					if (segmentInfo != null)
					{
						durationElement = segmentInfo.FindChild<FloatElement>(ElementType.Duration);
						tmc = segmentInfo.FindChild<TimestampReader>(ElementType.TimecodeScale);
						// Both children must be present, so the stored scale that FindCueTime
						// relies on is updated only when a Duration exists too.
						if (durationElement != null && tmc is TimestampReader)
						{
							TimecodeMultiplier = tmc.Timestamp;
							// Duration is in ticks; scaling by TimecodeScale/1e6 gives
							// milliseconds and dividing by 1000 gives seconds. Example: Duration
							// 5000 with scale 1,000,000 gives 5000 * 1.0 / 1000 = 5 seconds.
							duration = durationElement.Value * (tmc.Timestamp / 1e6);
							duration /= 1000.0;
						}
					}
				}

				TrackParser ti = new TrackParser();
				bool isValid = false;
                // Video, audio and text tracks set isValid; any other track type leaves it false
                // and the entry is skipped.
                switch (trackType.Value)
                {
                    case ValueKind.Video:
                        {
TrackInfo info = new TrackInfo();

info.TrackNumber = (int)trackId.Timestamp;
info.Video = new VideoTrack();
info.Video.Duration = duration;
// VP8 is the fallback codec when the entry has no CodecId.
info.Codec = GarriTor.Codec.VP8;

var codecId = element.FindChild<TextBox>(ElementType.CodecId);

                            if (codecId is TextBox)
                            {
                                        info.Codec = (codecId as TextBox).Value.Type;
                            }



                            info.TrackCategory = TrackCategories.Video;


                            // DefaultDuration is the frame duration in nanoseconds; dividing by
                            // 1e6 gives milliseconds and 1000 over that gives frames per second.
                            // Example: 33,333,333 ns is 33.33 ms, giving 30 fps. An explicit
                            // FrameRate is read only when DefaultDuration is absent.
                            if (element.FindChild<TimestampReader>(ElementType.DefaultDuration) != null)
                            {
                                (info as TrackInfo).Video.Framerate = 1000.0 / (element.FindChild<TimestampReader>(ElementType.DefaultDuration).Timestamp / 1e6);
                            }
                            else if (element.FindChild<TimestampReader>(ElementType.FrameRate) != null)
                            {
                                (info as TrackInfo).Video.Framerate = element.FindChild<FloatElement>(ElementType.FrameRate).Value;
                            }


                            var video = element.FindChild(ElementType.Video) as ElementBox;

                            // Width and Height are left unassigned when the Video element or its
                            // pixel sizes are missing.
                            if (video != null)
                            {
                                var pixelWidth = video.FindChild<TimestampReader>(ElementType.PixelWidth);
                                var pixelHeight = video.FindChild<TimestampReader>(ElementType.PixelHeight);
                                if (pixelWidth != null)
                                {
                                    info.Video.Width = (int)pixelWidth.Timestamp;
                                }
                                if (pixelHeight != null)
                                {
                                    info.Video.Height = (int)pixelHeight.Timestamp;
                                }
                            }



                            // CodecPrivate bytes become the track's decoder setup data.
                            if (element.FindChild(ElementType.CodecPrivate) != null)
                            {
                                var decoderData = element.FindChild(ElementType.CodecPrivate) as DataBox;
                                (info as TrackInfo).Video.DecoderData = (decoderData as DataBox).Data;
                            }

                            ti.Info = info as TrackInfo;
isValid = true;

                        }
                        break;
                    case ValueKind.Audio:
                        {
                            TrackInfo info = new TrackInfo();


                            (info as TrackInfo).Audio = new AudioTrack();
                            (info as TrackInfo).TrackNumber = (int)(trackId as TimestampReader).Timestamp;

                            info.Audio.Duration = duration;

                            (info as TrackInfo).Codec = GarriTor.Codec.Vorbis;
                            // Vorbis, set just above, stays the codec unless a CodecId is present.
                            var codecId = element.FindChild<TextBox>(ElementType.CodecId);

                            if (codecId is TextBox)
                            {
                                (info as TrackInfo).Codec = (codecId as TextBox).Value.Type;
                            }

                            info.TrackCategory = TrackCategories.Audio;

                            var audio = element.FindChild(ElementType.Audio) as ElementBox;

                            if (audio != null)
                            {
                                var samplingFrequency = audio.FindChild(ElementType.SamplingFrequency) as FloatElement;
                                if (samplingFrequency != null)
                                {
                                    // The cast truncates any fractional rate, e.g. 44100.0 becomes
                                    // 44100.
                                    info.Audio.SampleFrequency = (int)samplingFrequency.Value;
                                }
                            }

                            // Channels falls back to 1 when either the Audio element or its
                            // Channels child is missing.
                            var channels = audio == null ? null : audio.FindChild(ElementType.Channels) as TimestampReader;
                            if (channels == null)
                            {
                                (info as TrackInfo).Audio.Channels = 1;
                            }
                            else
                            {
                                (info as TrackInfo).Audio.Channels = (int)channels.Timestamp;
                            }

                            if (element.FindChild(ElementType.CodecPrivate) != null)
                            {
                                var decoderData = element.FindChild(ElementType.CodecPrivate) as DataBox;
                                (info as TrackInfo).Audio.DecoderData = (decoderData as DataBox).Data;
                            }

                            ti.Info = info as TrackInfo;
isValid = true;
                        }
                        break;
                    case ValueKind.Text:
                        {
                            var info = new TrackInfo();

                            (info as TrackInfo).TrackNumber = (int)(trackId as TimestampReader).Timestamp;

                            // Text tracks default to UTF-8 text and, unlike video and audio, get
                            // no duration or codec private data here.
                            info.Codec = GarriTor.Codec.Utf8Text;
                            var codecId = element.FindChild<TextBox>(ElementType.CodecId);

                            if (codecId != null)
                            {
                                (info as TrackInfo).Codec = (codecId as TextBox).Value.Type;
                            }

                            info.TrackCategory = TrackCategories.Text;

                            ti.Info = info as TrackInfo;
isValid = true;
                        }
                        break;
                    default:
                        break;
                }

                if (isValid)
                {
                    // Content encodings are parsed only for accepted tracks, before the parser is
                    // added to the list.
                    ti.ParseContentEncodings(element);

                    outputList.Add(ti);
                }
            }

            return outputList;
        }

        /// <summary>
        /// Returns the next Block or SimpleBlock from the current segment, or null at end of data
        /// or when a BlockGroup has no Block child. A BlockGroup is unwrapped to its Block;
        /// elements of any other type are skipped by looping again. The returned block gets its
        /// Timecode from CurrentCluster.ReadTimecode after the loop.
        /// </summary>
        public BlockGroup2 ReadBlock()
        {
			object tag;

			while (true)
			{
				tag = CurrentCluster.ReadBlock();
				if (tag == null)
				{
					return null;
				}

				if ((tag as ElementBox).Element.Type == ElementType.BlockGroup)
				{
					tag = (tag as ElementBox).FindChild<BlockGroup2>(ElementType.Block);
					if (tag == null)
					{
						return null;
					}
				}
				else if ((tag as ElementBox).Element.Type == ElementType.SimpleBlock)
				{
					break;
				}

				// After unwrapping a BlockGroup, tag is the Block child, so this check ends the
				// loop; a bare Block read directly also ends it here.
				if ((tag as ElementBox).Element.Type == ElementType.Block)
				{
					break;
				}
			}

            (tag as BlockGroup2).Timecode = CurrentCluster.ReadTimecode();
            return tag as BlockGroup2;
        }
        
        
		/// <summary>
		/// Only CurrentCluster.Finished is checked; the track argument is not used, so every track
		/// reports the same status.
		/// </summary>
		public TrackStatus GetStreamStatus (int track)
        {
			if (CurrentCluster.Finished)
            {
				return TrackStatus.TRACK_STREAM_END;
            }
 
			return TrackStatus.TRACK_OK;
        }
        
        
		/// <summary>
		/// Linear search of Tracks by track number; returns the first match, or null when none
		/// matches.
		/// </summary>
		public TrackParser FindTrack(int track)
        {
			using (var t = Tracks.GetEnumerator())
			{
				while (t.MoveNext())
				{
					if (t.Current.Info.TrackNumber == track)
					{
						return t.Current as TrackParser;
					}
				}
			}
			return null;
        }


        /// <summary>
        /// Finds the first cue point at or after offset (in seconds), seeks the current segment
        /// reader to that cue's cluster position and returns the cue time in seconds. Returns 0
        /// without seeking when the Segment or Cues element is missing, no cue reaches offset, or
        /// the matching cue lacks CueTrackPositions or CueClusterPosition.
        /// </summary>
        public double FindCueTime (double offset)
        {
			ElementBox parent;
			ElementBox childElement;
			double timecode;
			
			parent = parser.FindChild<MasterElement>(ElementType.Segment);
			if (!(parent is MasterElement))
            {
                return 0;
            }
			
			childElement = (parent as MasterElement).FindChild<MasterElement>(ElementType.Cues);
			if (!(childElement is MasterElement))
            {
                return 0;

            }
			
			// With the default scale of 1,000,000 ns this is 1.0, so a CueTime of 12000 ticks
			// becomes 12000 * 1.0 / 1000 = 12 seconds.
			double TimecodeMultiplierSeconds = TimecodeMultiplier / 1e6;
			
			using (var element = (childElement as MasterElement).Children.GetEnumerator())
			{
				
				// Cues are checked in stored order and the first one at or after offset wins, so
				// the result is the earliest such cue only if cues are stored in ascending time.
				while (element.MoveNext())
				{
					ElementBox CueTime;
					if ((element.Current as ElementBox).Element.Type != ElementType.CuePoint)
					{
						continue;
					}
					
					CueTime = (element.Current as ElementBox).FindChild<TimestampReader>(ElementType.CueTime);
					if (CueTime as TimestampReader == null)
					{
						continue;
					}
					
					timecode = ((CueTime as TimestampReader).Timestamp * TimecodeMultiplierSeconds) / 1000.0;

					if (timecode >= offset)
					{
						ElementBox cuesTrack;
						ElementBox cuesClusterPosition;
						
						cuesTrack = (element.Current as ElementBox).FindChild<MasterElement>(ElementType.CueTrackPositions);
						if (!(cuesTrack is MasterElement))
						{
							// A matching cue without position data ends the search instead of
							// trying later cues.
							break;
						}
						
						cuesClusterPosition = (cuesTrack as MasterElement).FindChild<TimestampReader>(ElementType.CueClusterPosition);
						if (cuesClusterPosition == null)
						{
							break;
						}
						
						// The seek targets CurrentCluster only, even when several segments were
						// found.
						CurrentCluster.SeekTo((cuesClusterPosition as TimestampReader).Timestamp);
						
						return timecode;
					}
				}
			}
			return 0;
        }

    }

}
