using System;
using System.Collections.Generic;
using System.Linq;
using GarriTor.Rtp;
using Xunit;

namespace GarriTor.Tests.Streaming
{
    public class RtpFrameTests
    {
        // Annex-B access unit: start code + NAL, for each NAL.
        internal static byte[] AnnexB(params byte[][] nals)
        {
            return nals.SelectMany(n => new byte[] { 0, 0, 0, 1 }.Concat(n)).ToArray();
        }

        internal static byte[] Nal(byte header, int size, byte header2 = 0, bool twoByteHeader = false)
        {
            var nal = new byte[size];
            for (int i = 0; i < size; i++) nal[i] = (byte)(i * 7 + 3 | 0x10);
            nal[0] = header;
            if (twoByteHeader) nal[1] = header2;
            return nal;
        }

        // The NAL units between 3- or 4-byte start codes.
        internal static string[] Nals(byte[] data)
        {
            var text = BitConverter.ToString(data).Replace("-", "");
            return text.Split(new[] { "000001" }, StringSplitOptions.RemoveEmptyEntries).Select(n => n.EndsWith("00") ? n.Substring(0, n.Length - 2) : n).Where(n => n.Length > 0).ToArray();
        }

        // Sends the frame's packets through their wire form, as a receiver would get them.
        internal static byte[] Reassemble(RtpFrame sent, RtpFrame receiver)
        {
            RtpPacket packet;
            while ((packet = sent.GetNextPacket()) != null)
                receiver.AddPacket(new RtpPacket(packet.ToByteArray()));
            var assembled = receiver.GetAssembledFrame();
            return assembled.Buffer.ExtractArray(assembled.Buffer.Offset, assembled.Buffer.Count);
        }

        [Fact]
        public void H264AccessUnitSurvivesPacketizationAndReassembly()
        {
            var input = AnnexB(Nal(0x67, 12), Nal(0x68, 4), Nal(0x65, 3000));
            var frame = new H264FrameCreator(1400, 0x1234, 90000, 96).CreateFrame(new MediaBuffer<byte>(input, TimeSpan.FromSeconds(1), TimeSpan.FromSeconds(1.04)));

            Assert.True(frame.PacketCount > 2);
            Assert.True(frame.HasMarker);

            Assert.Equal(Nals(input), Nals(Reassemble(frame, new H264Frame())));
        }

        [Fact]
        public void H265AccessUnitSurvivesPacketizationAndReassembly()
        {
            var input = AnnexB(Nal(0x40, 20, 0x01, true), Nal(0x42, 30, 0x01, true), Nal(0x44, 6, 0x01, true), Nal(0x26, 2500, 0x01, true));
            var frame = new H265FrameCreator(1000, 0x1234, 90000, 97).CreateFrame(new MediaBuffer<byte>(input));

            Assert.Equal(Nals(input), Nals(Reassemble(frame, new H265Frame())));
        }

        [Fact]
        public void AacFramesBecomeNumberedAccessUnitPackets()
        {
            var creator = new AacFrameCreator(1400, 5, 48000, 97);
            var frame = Nal(0x21, 300);
            var first = creator.CreateFrame(new MediaBuffer<byte>(frame, TimeSpan.Zero, TimeSpan.FromMilliseconds(21))).GetNextPacket();
            var second = creator.CreateFrame(new MediaBuffer<byte>(frame, TimeSpan.FromSeconds(1), TimeSpan.FromSeconds(1.021))).GetNextPacket();

            Assert.Equal(first.SequenceNumber + 1, second.SequenceNumber);
            Assert.Equal(first.Timestamp + 48000, second.Timestamp);
            Assert.True(second.Marker);
            // RFC 3640 AU header section: 16 bits of header length, then AU-size (13 bits) and index.
            var payload = second.DataPointer.ExtractArray();
            Assert.Equal(new byte[] { 0, 16, 300 >> 5, (300 & 31) << 3 }, payload.Take(4));
            Assert.Equal(frame, payload.Skip(4));
        }

        [Fact]
        public void Mpeg4FrameIsSplitAtTheMtuAndJoinedBack()
        {
            var input = Nal(0xB6, 2500);
            var frame = new Mpeg42FrameCreator(1000, 1, 90000, 98).CreateFrame(new MediaBuffer<byte>(input));
            Assert.Equal(3, frame.PacketCount);
            Assert.Equal(input, Reassemble(frame, new RtpFrame()));
        }
    
        [Fact]
        public void JitterBufferReleasesCompleteFramesWithPlayoutTimes()
        {
            var playout = new PlayoutBuffer(90000);
            playout.Update(1000, 0);
            var jitter = new JitterBuffer<RtpFrame>();
            jitter.SetPlayoutBuffer(playout);

            // Two frames, 2 s apart, their packets arriving out of order.
            var first = new Mpeg42FrameCreator(100, 7, 90000, 98).CreateFrame(new MediaBuffer<byte>(Nal(0xB6, 250)));
            var packets = new List<RtpPacket>();
            RtpPacket packet;
            while ((packet = first.GetNextPacket()) != null)
            {
                packet.Timestamp = 1000;
                packets.Add(packet);
            }
            packets.Add(new RtpPacket { Timestamp = 181000, SequenceNumber = packets[2].SequenceNumber + 1, Marker = true, DataPointer = new OffsetBuffer<byte>(new byte[10]) });
            foreach (var p in new[] { packets[2], packets[0], packets[3], packets[1] })
                jitter.AddPacket(p);

            Assert.Equal(2, jitter.Count);
            System.Threading.Thread.Sleep(30);
            var complete = jitter.FindCompleteFrame();
            Assert.Equal(1000, complete.Timestamp);
            Assert.Equal(TimeSpan.Zero, complete.RelativePresentationTime);
            Assert.Equal(250, complete.GetAssembledFrame().Buffer.Count);

            var second = jitter.FindCompleteFrame();
            Assert.Equal(TimeSpan.FromSeconds(2), second.RelativePresentationTime);
        }
}
}
