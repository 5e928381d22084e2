using System;
using System.Collections.ObjectModel;

namespace GarriTor.Rtsp.Extensions
{
    /// <summary>
    /// Collects what one attempt to learn a stream's tracks produced. Successful and
    /// TransportEstablished start true.
    /// </summary>
    public class DiscoveryReport
    {
        public DiscoveryReport()
        {
            this.Successful = true;
            this.TransportEstablished = true;
        }

        public TimeSpan Duration { get; set; }

        public RtspSession Session;
        public bool Successful;
        public bool TimedOut;
        public ReadOnlyCollection<RtspTrackInfo> Tracks;
        public Transaction Transaction;
        public bool TransportEstablished;

        public MediaStreamType MediaStreamType { get; set; }
    }
}
