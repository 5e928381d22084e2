using System;
using System.Linq;
using GarriTor.Rtp;
using Xunit;

namespace GarriTor.Tests.Streaming
{
    public class RtcpTests
    {
        [Fact]
        public void ReceiverReportAndByeSurviveTheWireInAReceiveBuffer()
        {
            var receiver = new ParticipantReceiverInformation();
            receiver.Update(new RtpPacket { Ssrc = 77, SequenceNumber = 1234, DataPointer = new OffsetBuffer<byte>(new byte[10]) });
            var compound = receiver.GenerateReceiverReport(5);
            ((RtcpReceiverReport)compound.Find(RtcpType.ReceiverReport)).ReportBlocks[0].CumulativePacketLost = -3;
            compound.AddPacket(new RtcpBye { Sources = { 77 }, Reason = "done" });

            // Parsed from a larger receive buffer: the zero tail after the packets is not read.
            var wire = compound.ToByteArray();
            Assert.Equal(0, wire.Length % 4);
            Assert.Equal(0x81, wire[0]);
            Assert.Equal(201, wire[1]);
            var buffer = new byte[wire.Length + 100];
            Array.Copy(wire, 0, buffer, 8, wire.Length);
            var parsed = new RtcpCompoundPacket();
            uint offset = 8;
            parsed.ParseData(buffer, ref offset);

            Assert.Equal(2, parsed.Packets.Count);
            var block = ((RtcpReceiverReport)parsed.Find(RtcpType.ReceiverReport)).ReportBlocks.Single();
            Assert.Equal(77, block.Ssrc);
            Assert.Equal(1234u, block.ExtendedHighestSequenceNumberReceived);
            Assert.Equal(-3, block.CumulativePacketLost);
            var bye = (RtcpBye)parsed.Find(RtcpType.Bye);
            Assert.Equal(new uint[] { 77 }, bye.Sources);
            Assert.Equal("done", bye.Reason);
            Assert.Equal(8 + wire.Length, (int)offset);
        }
    }
}
