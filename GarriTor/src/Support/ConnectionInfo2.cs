/*
 * Plain data holder for one connection's state. It has no constructor or initializers, so every
 * field starts null or zero until a caller sets it.
 */
namespace Support
{
    using GarriTor.Rtp;
    using GarriTor.Rtsp.Extensions;
    using System.Collections.Generic;

    internal sealed class ConnectionInfo2
    {
        public string Address;
        public ProtocolState Protocol;
        public TenKinds Timing;
        public byte[] Token;
        public int Generation;
        public StreamBinding Binding;
        public ItemBase Options;

        /// <summary>
        /// Groups received RTP frames keyed by int with an interval reader and a sub-stream list.
        /// These fields also start null.
        /// </summary>
        internal sealed class ReceiveBuffers
        {
            internal Dictionary<int, RTPFrame> Frames;
            internal IntervalCalculator Reader;
            internal List<SubStream> SubStreams;
        }
    }
}
