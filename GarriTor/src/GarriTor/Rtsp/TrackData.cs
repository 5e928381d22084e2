/*
 * Accumulates per-track receive statistics from incoming RTP packets: each Update call counts the
 * packet, adds its DataSize to the octet total and records its SSRC.
 */
using System;
using GarriTor.Rtp;
using GarriTor.Rtp.Jitter;

namespace GarriTor.Rtsp
{
    public sealed class TrackData
    {
        public uint HighestSequenceReceived;
        public uint InterArrivalJitter;
        public DateTime LastReceivedSR;
        public uint LastSRTimestamp;
        public uint OctetsReceived;
        public uint PacketReceived;
        public uint SyncSource;

        public void Update(RTPPacket packet, InterArrivalJitter jitter)
        {
            PacketReceived++;
            // The jitter value is replaced on each call rather than accumulated.
            InterArrivalJitter = (uint)jitter.Calculate(packet);
            SyncSource = packet.SSRC;
            OctetsReceived += packet.DataSize;

            // Only a larger sequence number replaces the stored one, so packet 7 arriving after 10
            // leaves 10.
            if (HighestSequenceReceived < packet.SequenceNumber)
                HighestSequenceReceived = packet.SequenceNumber;
        }
    }
}
