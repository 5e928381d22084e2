using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using GarriTor.Rtp;
using Xunit;

namespace GarriTor.Tests.Streaming
{
    public class RtpEndpointTests
    {
        internal static int FreePortPair()
        {
            for (int port = 41000 + new System.Random().Next(8000) * 2; ; port += 2)
            {
                try
                {
                    using (var rtp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port)))
                    using (var rtcp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port + 1)))
                        return port;
                }
                catch (SocketException)
                {
                }
            }
        }

        [Fact]
        public void ParticipantsExchangeRtpAndASenderReport()
        {
            int portA = FreePortPair(), portB = FreePortPair();
            while (portB == portA) portB = FreePortPair();
            var a = ParticipantHelper.CreateUdpParticipant(IPAddress.Loopback, portA, IPAddress.Loopback, portB);
            var b = ParticipantHelper.CreateUdpParticipant(IPAddress.Loopback, portB, IPAddress.Loopback, portA);
            var rtp = new BlockingCollection<RtpPacket>();
            var rtcp = new BlockingCollection<RtcpCompoundPacket>();
            b.RtpReceive += (s, e) => rtp.Add(e.RtpPacket);
            b.RtcpReceive += (s, e) => rtcp.Add(e.Packet);
            var back = new BlockingCollection<RtpPacket>();
            a.RtpReceive += (s, e) => back.Add(e.RtpPacket);
            Assert.True(a.Start());
            Assert.True(b.Start());
            try
            {
                a.Send(new RtpPacket { PayloadType = 96, SequenceNumber = 10, Timestamp = 3000, DataPointer = new OffsetBuffer<byte>(new byte[] { 9, 8, 7 }) });
                Assert.True(rtp.TryTake(out var first, 15000));
                Assert.Equal(3000, first.Timestamp);
                Assert.Equal(a.Ssrc, first.Ssrc);
                Assert.Equal(3, first.DataSize);

                b.Send(new RtpPacket { PayloadType = 96, SequenceNumber = 20, Timestamp = 9000, DataPointer = new OffsetBuffer<byte>(new byte[] { 1, 2 }) });
                Assert.True(back.TryTake(out var reply, 15000));
                Assert.Equal(9000, reply.Timestamp);
                Assert.Equal(b.Ssrc, reply.Ssrc);
                Assert.Equal(2, reply.DataSize);

                a.ForceSenderReportAfterNextUpdate();
                a.Send(new RtpPacket { PayloadType = 96, SequenceNumber = 11, Timestamp = 6000, DataPointer = new OffsetBuffer<byte>(new byte[100]) });
                Assert.True(rtcp.TryTake(out var compound, 15000));
                var report = (RtcpSenderReport)compound.Find(RtcpType.SenderReport);
                Assert.Equal(a.Ssrc, report.Ssrc);
                Assert.Equal(2u, report.PacketCount);
                Assert.Equal(103u, report.OctetCount);
                Assert.Equal(6000, report.RtpTimestamp);
                Assert.Equal(System.Environment.MachineName, ((RtcpSourceDescription)compound.Find(RtcpType.SourceDescription)).Chunks.Single().Cname);
                Assert.True(rtp.TryTake(out var second, 15000));
                Assert.Equal(6000, second.Timestamp);
            }
            finally
            {
                a.Stop();
                b.Stop();
            }
        }
    }
}
