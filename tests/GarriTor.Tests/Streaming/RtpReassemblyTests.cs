using System;
using System.Linq;
using System.Threading;
using GarriTor.Rtp;
using Xunit;

namespace GarriTor.Tests.Streaming
{
    public class RtpReassemblyTests
    {
        private static byte[] Assembled(RtpFrame frame)
        {
            var assembled = frame.GetAssembledFrame();
            Assert.NotNull(assembled);
            return assembled.Buffer.ExtractArray();
        }

        private static RtpPacket Packet(uint sequence, int timestamp, int size)
        {
            return new RtpPacket { SequenceNumber = sequence, Timestamp = timestamp, Marker = true, DataPointer = new OffsetBuffer<byte>(new byte[size]) };
        }

        // STAP-A (RFC 6184 5.7.1) and AP (RFC 7798 4.4.2) come out as exactly their NAL units.
        [Fact]
        public void AggregationPacketsGiveTheirNalUnitsAndNothingMore()
        {
            var stapA = new RtpPacket { PayloadType = 96, Marker = true, DataPointer = new OffsetBuffer<byte>(new byte[] { 24, 0, 3, 0x67, 1, 2, 0, 2, 0x68, 3 }) };
            var h264 = new H264Frame();
            h264.AddPacket(new RtpPacket(stapA.ToByteArray()));
            Assert.Equal(new byte[] { 0, 0, 1, 0x67, 1, 2, 0, 0, 1, 0x68, 3 }, Assembled(h264));

            var ap = new RtpPacket { PayloadType = 97, Marker = true, DataPointer = new OffsetBuffer<byte>(new byte[] { 96, 1, 0, 3, 0x40, 1, 7, 0, 3, 0x42, 1, 8 }) };
            var wire = new byte[100].Concat(ap.ToByteArray()).ToArray();
            var h265 = new H265Frame();
            h265.AddPacket(new RtpPacket(new ArraySegment<byte>(wire, 100, wire.Length - 100)));
            Assert.Equal(new byte[] { 0, 0, 1, 0x40, 1, 7, 0, 0, 1, 0x42, 1, 8 }, Assembled(h265));
        }

        // RFC 2435 3.1.7 and appendix B: types 64-127 are types 0-63 with a DRI segment; the frame ends with EOI.
        [Fact]
        public void JpegTypeWithRestartMarkersGetsItsDriSegmentSamplingAndEoi()
        {
            var payload = new byte[] { 0, 0, 0, 0, 64, 50, 2, 1, 0x00, 0x04, 0xFF, 0xFF, 0x11, 0x22, 0x33 };
            var packet = new RtpPacket { PayloadType = 26, Marker = true, Timestamp = 10, DataPointer = new OffsetBuffer<byte>(payload) };
            var frame = new JpegFrame();
            frame.AddPacket(new RtpPacketJpeg(new RtpPacket(packet.ToByteArray())));
            var jpeg = BitConverter.ToString(Assembled(frame));

            Assert.Contains("FF-DD-00-04-00-04", jpeg);
            Assert.Contains("FF-C0-00-11-08-00-08-00-10-03-00-21-00", jpeg);
            Assert.EndsWith("11-22-33-FF-D9", jpeg);
        }

        [Fact]
        public void DuplicatePacketIsCountedOnce()
        {
            var frame = new RtpFrame();
            frame.AddPacket(Packet(5, 0, 100));
            frame.AddPacket(Packet(5, 0, 100));

            Assert.Equal(100, frame.TotalPayloadSize);
            Assert.Equal(100, Assembled(frame).Length);
        }

        [Fact]
        public void JitterBufferFindsFramesAndReleasesThemInRtpTimeOrder()
        {
            var jitter = new JitterBuffer<RtpFrame>();
            jitter.AddPacket(Packet(2, 2000, 10));
            jitter.AddPacket(Packet(1, 1000, 10));

            Assert.True(jitter.ContainsFrame(1000));
            Assert.False(jitter.ContainsFrame(3000));
            Thread.Sleep(30);
            Assert.Equal(1000, jitter.FindCompleteFrame().Timestamp);
            Assert.Equal(2000, jitter.FindCompleteFrame().Timestamp);
        }

        // Once synchronized by a sender report, positions step by Scale times the RTP time.
        [Fact]
        public void PlayoutPositionAdvancesByScaleAfterTheFirstFrame()
        {
            var playout = new PlayoutBuffer(90000) { Scale = 2 };
            playout.Update(new RtcpSenderReport { RtpTimestamp = 0, NtpTime = new NtpSyncTime(DateTime.UtcNow) });
            playout.Update(0, 0);
            var first = new RtpFrame();
            first.AddPacket(Packet(1, 90000, 10));
            var second = new RtpFrame();
            second.AddPacket(Packet(2, 180000, 10));

            playout.SetPresentationTime(first);
            playout.SetPresentationTime(second);

            Assert.Equal(2, first.RelativePresentationTime.TotalSeconds, 3);
            Assert.Equal(4, second.RelativePresentationTime.TotalSeconds, 3);
        }
    }
}
