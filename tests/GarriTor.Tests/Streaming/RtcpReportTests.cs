using System;
using System.Linq;
using System.Threading;
using GarriTor.Rtp;
using Xunit;

namespace GarriTor.Tests.Streaming
{
    public class RtcpReportTests
    {
        // RFC 3550 6.4.1 and A.8: the RR names its sender, the highest sequence number, LSR as the
        // middle 32 bits of the SR's NTP time, and jitter in RTP units (about 0 for on-time packets).
        [Fact]
        public void ReceiverReportFollowsRfc3550()
        {
            var info = new ParticipantReceiverInformation();
            var start = DateTime.UtcNow.AddSeconds(-1);
            foreach (var sequence in new uint[] { 100, 102, 101 })
            {
                Thread.Sleep(20);
                var packet = new RtpPacket { Ssrc = 77, SequenceNumber = sequence, DataPointer = new OffsetBuffer<byte>(new byte[10]) };
                packet.Timestamp = (int)((packet.CreationTime - start).TotalSeconds * 90000);
                info.Update(packet);
            }
            var compound = new RtcpCompoundPacket();
            compound.AddPacket(new RtcpSenderReport { Ssrc = 77, RtpTimestamp = 5000, NtpTime = new NtpSyncTime(0x0001ABCD, 0x12340000) });
            info.Update(compound);

            var report = (RtcpReceiverReport)info.GenerateReceiverReport(5).Find(RtcpType.ReceiverReport);
            Assert.Equal(5u, report.Ssrc);
            var block = report.ReportBlocks.Single();
            Assert.Equal(77, block.Ssrc);
            Assert.Equal(102u, block.ExtendedHighestSequenceNumberReceived);
            Assert.Equal(unchecked((int)0xABCD1234), block.LastSrTimestamp);
            Assert.True(block.InterArrivalJitter < 10, block.InterArrivalJitter.ToString());
        }

        // RFC 3550 6.5: each chunk carries its source's SSRC; PRIV's length counts the prefix-length octet.
        [Fact]
        public void SourceDescriptionCarriesTheSenderSsrcNoteAndPriv()
        {
            var sender = new ParticipantSenderInformation();
            sender.Update(new RtpPacket { Ssrc = 55, DataPointer = new OffsetBuffer<byte>(new byte[10]) });
            var compound = sender.GenerateSenderReport();
            var chunk = ((RtcpSourceDescription)compound.Find(RtcpType.SourceDescription)).Chunks.Single();
            Assert.Equal(55u, chunk.Ssrc);
            chunk.Cname = null;
            chunk.Note = "on";
            chunk.PrivPrefix = "ab";
            chunk.Priv = "xyz";

            var wire = compound.ToByteArray();
            Assert.Equal(new byte[] { 0, 0, 0, 55, 7, 2, (byte)'o', (byte)'n', 8, 6, 2, (byte)'a', (byte)'b', (byte)'x', (byte)'y', (byte)'z', 0 }, wire.Skip(32).Take(17));
            var parsed = new RtcpCompoundPacket();
            uint offset = 0;
            parsed.ParseData(wire, ref offset);
            var back = ((RtcpSourceDescription)parsed.Find(RtcpType.SourceDescription)).Chunks.Single();
            Assert.Equal("on", back.Note);
            Assert.Equal("ab", back.PrivPrefix);
            Assert.Equal("xyz", back.Priv);
        }
    }
}
