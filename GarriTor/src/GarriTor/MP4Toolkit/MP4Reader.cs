/*
 * Reads an MP4 stream so a caller can pull media buffers one track at a time. Init opens a file or
 * stream, parses it into a RootBox and caches its track list; it must run before any other member,
 * since they all go through RootBox. GetNextFrame reads from plain sample tables or, when the root
 * box reports fragments, from the current fragment pair. Setting Position seeks every track, and
 * Dispose closes only a stream the reader opened itself.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace GarriTor.MP4Toolkit {
    public class MP4Reader : IReader, IDisposable {
        Stream fs = null;
        RootBox RootBox;
        /// <summary>
        /// Seconds taken from the start time of the last frame that updated it, or the time chosen
        /// by the last seek.
        /// </summary>
        private double _position;
        List<TrackInfo> _tracks;
        public List<TrackInfo> Tracks { get { return _tracks; } private set { _tracks = value; } }
        private H264TransformPackage.PackageState H264Package = new H264TransformPackage.PackageState();
        /// <summary>
        /// Reads and writes the pending flag of the H264 package state, not RootBox.Fragmented,
        /// which is what GetNextFrame checks.
        /// </summary>
        public bool IsFragmented { get { return H264Package.IsPending; } private set { H264Package.IsPending = value; } }
        public MP4Reader() {
        }
        public MediaBuffer<byte> GetNextFrame(TrackInfo track) {
            return GetNextFrame(track.TrackNumber);
        }
        public MediaBuffer<byte> GetNextFrame(int track) {
            if(!RootBox.Fragmented) {
                Sample sample = RootBox.GetTrack(track).GetNextSample();
                if(sample != null) {
                    // Video frames in a multi-track file leave the position unchanged, so with
                    // audio plus video the clock follows audio; with a single track of any kind it
                    // follows that track.
                    if(RootBox.GetTrack(track).trackInfo.TrackCategory == TrackCategories.Audio)
                        _position = sample.StartTime.TotalSeconds;
                    else if(RootBox.Tracks.Count == 1)
                        _position = sample.StartTime.TotalSeconds;
                } else
                    return null;
                return sample;
            } else {
                FragmentPair fragmentPair = RootBox.GetCurrentFragmentPair();
                if(fragmentPair == null)
                    return null;
                MP4Track currentTrack = RootBox.GetTrack(track) as MP4Track;
                MediaBuffer<byte> fragment = currentTrack.ReadFragmentSample(fragmentPair);
                // A null fragment, like a null pair, makes this call return null.
                if(fragment == null)
                    return null;
                if(RootBox.GetTrack(track).trackInfo.TrackCategory == TrackCategories.Audio)
                    _position = fragment.StartTime.TotalSeconds;
                else if(RootBox.Tracks.Count == 1)
                    _position = fragment.StartTime.TotalSeconds;
                return fragment;
            }
        }
        public TrackInfo GetTrack(int track) {
            return RootBox.GetTrack(track).trackInfo;
        }
        public TrackStatus GetTrackStatus(int track) {
            var v = RootBox.GetTrack(track);
            return v.TrackStatus;
        }
        public TrackStatus GetTrackStatus(TrackInfo track) {
            return GetTrackStatus(track.TrackNumber);
        }
        public bool Init(string FileName) {
            if(FileName == null)
                throw new Exception("حقق من سير القارئ");
            fs = new FileStream(FileName, FileMode.Open, FileAccess.Read);
            bool result = Init(fs);
            // On a failed parse the file stream is released here, because the caller gets only
            // false and has no handle to close it.
            if(!result) {
                fs.Dispose();
                fs = null;
            }
            return result;
        }
        public bool Init(Stream stream) {
            RootBox = new RootBox(stream);
            bool result = RootBox.Parse();
            if(result) {
                this.Tracks = RootBox.GetTrackList();
            }
            return result;
        }
        public double Position
        {
            set
            {
                double RealSeekValue = -1;
                
                int keyTrack = -1;
                foreach(MP4Track item in RootBox.Tracks) {
                    if(item.trackInfo == null)
                        continue;

                    // Each track's seek returns the time it actually landed on, and that becomes
                    // the request for the next track: asking for 10.0 s with a video track landing
                    // on 9.6 s makes later tracks seek to 9.6 s.
                    value = item.SeekToTimePosition(value);

                    if(item.trackInfo.TrackCategory != TrackCategories.Video)
                        continue;

                    RealSeekValue = value;
                    keyTrack = item.TrackNumber;
                }

                // With no video track, the reported position falls back to 0, not to the requested
                // time.
                if(RealSeekValue == -1)
                    RealSeekValue = 0;

                // The last video track found is already at its landing time; every other track,
                // earlier ones included, seeks again to the final value. With no video, keyTrack
                // stays -1 and all tracks seek again.
                foreach(MP4Track item in RootBox.Tracks) {
                    if(item.TrackNumber != keyTrack)
                        item.SeekToTimePosition(value);
                }

                _position = RealSeekValue;
            }
            get { return _position; }
        }
        public int TrackCount
        { get { return RootBox.Tracks.Count; } }
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        ~MP4Reader() {   // the finalizer
            Dispose(false);
        }
        /// <summary>
        /// On the finalizer path disposing is false, and the stream is left alone.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if(disposing && fs != null) {
                fs.Dispose();
                fs = null;
            }
        }
    }
}
