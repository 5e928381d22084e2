/*
 * Reads samples from an MP4 file or stream by handing the parsing to a RootBox and then pulling
 * frames track by track. Init must run first: it parses the box tree and, on success, fills the
 * track list and the fragmented flag. Frames are then taken either straight from a track or, in
 * fragmented files, from the fragment pair that RootBox currently holds for that track. A shared
 * position field, in seconds, follows the last audio frame (or any frame when there is only one
 * track) and is also set by the Position setter, which seeks every track. Dispose closes the
 * stream only when the reader opened it from a file name.
 */
using System.IO;
using GarriTor.Container.MP4;
using GarriTor.Helpers;
using GarriTor.Rtp;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GarriTor.Container
{
    public sealed class Mp4Reader : IReader, IDisposable
    {
        #region fields
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        private double position;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        private GarriTor.Container.MP4.RootBox rootBox;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        private Stream stream;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        private bool fragmented;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        private List<TrackInfo> tracks;
        #endregion

        #region c'tor

        public Mp4Reader()
        {
           
        }

        #endregion

        #region properties

        /// <summary>
        /// Indicate that mpeg4 file is encoded in fragmented mode
        /// </summary>
        public bool IsFragmented
        {
            get
            {
                return fragmented;
            }
            private set
            {
                fragmented = value;
            }

        }

        /// <summary>
        /// Get tracks list
        /// </summary>
        public List<TrackInfo> Tracks
        {
            get
            {
                return tracks;
            }
            private set
            {
                tracks = value;
            }
        }
        #endregion

        #region public methods

      /// <summary>
      /// Get next sample from track
      /// </summary>
        public MediaBuffer<byte> GetNextFrame(TrackInfo track)
        {
            // The track number is the key that RootBox.GetTrack uses, so any TrackInfo from Tracks
            // can be passed.
            return GetNextFrame(track.TrackNumber);
        }
        /// <summary>
        /// Get track status
        /// </summary>
        public TrackStatus GetTrackStatus(TrackInfo trackInfo)
        {
            return GetTrackStatus(trackInfo.TrackNumber);
        }

        /// <summary>
        /// Init file for reading
        /// </summary>
        public Boolean Init(string fileName)
        {
            // A null name is rejected with a plain Exception before FileStream is tried.
            if (null == fileName)
            {
                throw new Exception("input file is null");
            }
            // Kept in the field so that Dispose can close the file later.
            stream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            return Init(stream);
          
        }

        /// <summary>
        /// Init inputstream for reading
        /// </summary>
        public Boolean Init(Stream inputStream)
        {
      
            rootBox = new RootBox(inputStream);
            // If parsing fails, Tracks and IsFragmented keep their earlier values, which are null
            // and false on a new reader.
            var retValue = rootBox.Parse();
            if (retValue)
            {
                Tracks = rootBox.GetTrackList();
                IsFragmented = rootBox.Fragmented;

            }
            return retValue;
        }
        /// <summary>
        /// seek to time position
        /// </summary>
        public TimeSpan Position
        {
            get
            {
                return position.SecondsToTimeSpanAccurate();
            }
            set
            {
                #region only first video track
                // Ends up as the landed time of the last video track seen, or 0.0 when there is no
                // video track.
                var minTime = -1.0;
                {
                    var trackNumberMinElement = -1;
                    foreach (var track in rootBox.Tracks)
                    {
                        if (track.TrackInfo != null)
                        {
                            // Each track may land at a time other than the one asked for. Value is
                            // then replaced by that time, so later tracks seek to where earlier
                            // tracks landed: if the first track goes from 10.0 to 9.6, the next
                            // one seeks to 9.6.
                            var positionOut = track.SeekToTimePosition(value.TotalSeconds);
                            value = positionOut.SecondsToTimeSpanAccurate();
                            if (track.TrackInfo.MediaContentType == MediaContentType.Video)
                            {
                                minTime = positionOut;
                                trackNumberMinElement = track.TrackNumber;
                            }
                        }
                    }
                    if (minTime == -1.0)
                    {
                        minTime = 0.0;
                    }

                    // Second pass seeks every other track, including tracks without TrackInfo, to
                    // the time left by the first pass. With no video track, the track number stays
                    // -1 and all tracks seek again.
                    foreach (var track in rootBox.Tracks)
                    {
                        if (track.TrackNumber != trackNumberMinElement)
                        {
                            track.SeekToTimePosition(value.TotalSeconds);
                        }
                    }
                    position = minTime;
                }
                #endregion
            }
        }

        /// <summary>
        /// Dispose object
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
        #region private methods

        /// <summary>
        /// Get next sample from track by track number
        /// </summary>
        private MediaBuffer<byte> GetNextFrame(int track)
        {
            // Non-fragmented files read the track's samples directly; the fragmented branch goes
            // through the fragment pairs.
            if (!rootBox.Fragmented)
            {
                var retValue = rootBox.GetTrack(track).GetNextSample();
                if (null != retValue)
                {
                    // Position follows audio samples. A video sample moves it only when the file
                    // has a single track.
                    if (rootBox.GetTrack(track).TrackInfo.MediaContentType == MediaContentType.Audio)
                    {
                        position = retValue.StartTime.TotalSeconds;
                    }
                    else if (rootBox.Tracks.Count == 1)
                    {
                        position = retValue.StartTime.TotalSeconds;
                    }
                }
                return retValue;
            }
            else
            {
                // In fragmented mode, each track reads from the oldest fragment pair that still holds
                // samples of it. A null pair returns null without changing the track status.
                var fragment = rootBox.GetCurrentFragmentPair(track);
                if (null == fragment)
                {
                    return null;
                }
                if (fragment.Eos)
                {
                    // An end-of-stream pair marks the track StreamEnd, which GetTrackStatus then
                    // reports to the caller.
                    rootBox.GetTrack(track).TrackStatus = TrackStatus.StreamEnd;
                    return null;
                }
                var retValue = rootBox.GetTrack(track).GetNextFragmentedSample(fragment);
                if (null != retValue)
                {
                    if (rootBox.GetTrack(track).TrackInfo.MediaContentType == MediaContentType.Audio)
                    {
                        position = retValue.StartTime.TotalSeconds;
                    }
                    else if (rootBox.Tracks.Count == 1)
                    {
                        position = retValue.StartTime.TotalSeconds;
                    }
                }
                return retValue;
              
            }
        }

        public GarriTor.Rtp.RtpFrame GetNextHintFrame(TrackInfo track)
        {
            // Returns null unless the track is a hint track whose Media is a HintTrackDescriptor;
            // that descriptor's timescale is passed to RootBox along with the track number.
            if (rootBox.GetTrack(track.TrackNumber).TrackInfo.MediaContentType == MediaContentType.Hint)
            {
                if (track.Media is HintTrackDescriptor media)
                {
                    return rootBox.GetRtpSample(track.TrackNumber, media.Timescale);
                }
               
            }
            return null;
        }

        /// <summary>
        ///  return track state
        /// </summary>
        private TrackStatus GetTrackStatus(int track)
        {
            return rootBox.GetTrack(track).TrackStatus;
        }

        /// <summary>
        /// Dispose(false) does nothing, because the stream is released only on an explicit Dispose.
        /// </summary>
        ~Mp4Reader()
        {
            Dispose(false);
        }
        /// <summary>
        /// Dispose stream
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The null-conditional covers a reader set up through Init(Stream), and setting
                // the field to null makes a second Dispose harmless.
                stream?.Dispose();
                stream = null;


            }
        }
        #endregion
    }
}
