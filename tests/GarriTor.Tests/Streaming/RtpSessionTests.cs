using System.Collections.Concurrent;
using System.Net;
using GarriTor.Rtp;
using Xunit;

namespace GarriTor.Tests.Streaming
{
    public class RtpSessionTests
    {
        // Raw packets are whole datagrams (12-byte header + 1000), and a removed receiver no
        // longer feeds the session.
        [Fact]
        public void SessionCountsWholeDatagramsAndForgetsARemovedReceiver()
        {
            int portA = RtpEndpointTests.FreePortPair(), portB = RtpEndpointTests.FreePortPair();
            while (portB == portA) portB = RtpEndpointTests.FreePortPair();
            var a = ParticipantHelper.CreateUdpParticipant(IPAddress.Loopback, portA, IPAddress.Loopback, portB);
            var b = ParticipantHelper.CreateUdpParticipant(IPAddress.Loopback, portB, IPAddress.Loopback, portA);
            var receiver = new RtpReceiver();
            receiver.Add(b);
            var session = new RtpSession();
            session.Add(receiver);
            var raised = new BlockingCollection<RtpPacketEventArgs>();
            session.RtpPacketReceived += (s, e) => raised.Add(e);
            var arrived = new BlockingCollection<RtpPacket>();
            b.RtpReceive += (s, e) => arrived.Add(e.RtpPacket);
            Assert.True(a.Start());
            Assert.True(b.Start());
            try
            {
                a.Send(new RtpPacket { PayloadType = 96, SequenceNumber = 1, DataPointer = new OffsetBuffer<byte>(new byte[1000]) });
                Assert.True(raised.TryTake(out var first, 15000));
                Assert.Equal(1012, first.RawPacket.Count);
                Assert.Equal(1000, first.RtpPacket.DataSize);
                Assert.Equal(1012, session.Statistics.RtpBytesReceived);

                Assert.True(session.Remove(receiver));
                a.Send(new RtpPacket { PayloadType = 96, SequenceNumber = 2, DataPointer = new OffsetBuffer<byte>(new byte[10]) });
                Assert.True(arrived.TryTake(out _, 15000));
                Assert.True(arrived.TryTake(out _, 15000));
                Assert.Empty(raised);
                Assert.Equal(1, session.Statistics.RtpPacketReceived);
            }
            finally
            {
                a.Stop();
                b.Stop();
            }
        }
    }
}
