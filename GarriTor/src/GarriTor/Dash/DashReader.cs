/*
 * Exposes DASH media through the IReader interface by forwarding every track, frame and status
 * query to one MP4Reader that this class owns. Init(Stream) must be called before frames are read,
 * because it is what hands the stream to that inner reader. The file-name overload of Init and the
 * Position property do no work.
 */
using System;
using System.Collections.Generic;
using GarriTor;
using System.IO;
using GarriTor.MP4Toolkit;
using GarriTor.Dash.Schema;
using System.Resources;

namespace GarriTor.Dash
{
    public class DashReader : IReader, IDisposable
    {
        private MP4Reader MP4Reader = new MP4Reader();
        private Stream OutputStream;

        #region IReader Members

        public MediaBuffer<byte> GetNextFrame(int track)
        {
            return MP4Reader.GetNextFrame(track);
        }

        public MediaBuffer<byte> GetNextFrame(TrackInfo track)
        {
            return MP4Reader.GetNextFrame(track);
        }

        public TrackInfo GetTrack(int track)
        {
            return MP4Reader.GetTrack(track);
        }

        public TrackStatus GetTrackStatus(int track)
        {
            return MP4Reader.GetTrackStatus(track);
        }
        public TrackStatus GetTrackStatus(TrackInfo track)
        {
            // Looks the status up by the track's TrackNumber, so it gives the same answer as the
            // int overload.
            return MP4Reader.GetTrackStatus(track.TrackNumber);
        }


        public bool Init(string FileName)
        {
            // Always reports failure; only the Stream overload loads media.
            return false;
        }

        public bool Init(Stream stream)
        {
            // Compares exact types, so a stream whose class derives from InjectableStream is not
            // rejected.
            if (stream.GetType() == typeof(InjectableStream))
                throw new InvalidCastException();
            
            OutputStream = stream; 
            return MP4Reader.Init(OutputStream);
        }

        public double Position
        {
            get
            {
                // Reads always return 0 and writes are discarded, so seeking has no effect.
                return 0;
            }
            set
            {
            }
        }

        public int TrackCount
        {
            get { return MP4Reader.TrackCount; }
        }

        public List<TrackInfo> Tracks
        {
            get { return MP4Reader.Tracks; }
        }

        public void Dispose()
        {
            // Disposes only the inner MP4Reader; OutputStream is left open for its owner to close.
            MP4Reader.Dispose();
        }

        #endregion
    }


}
