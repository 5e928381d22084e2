using System;
using System.Linq;
using GarriTor.Rtp;
using Xunit;
using static GarriTor.Tests.Streaming.RtpFrameTests;

namespace GarriTor.Tests.Streaming
{
    public class RtpPacketizerTests
    {
        [Fact]
        public void FrameCreatorReadsTheBufferFromItsOffsetAndMarksAnExactMultipleOfTheMtu()
        {
            var data = Nal(0xB6, 300);
            var frame = new Mpeg42FrameCreator(100, 1, 90000, 98).CreateFrame(new MediaBuffer<byte>(data, 100, 200));

            Assert.Equal(2, frame.PacketCount);
            Assert.True(frame.Peek(1).Marker);
            Assert.Equal(data.Skip(100), Reassemble(frame, new RtpFrame()));
        }

        // RFC 6184 5.8: a NAL unit that fits goes whole; a fragmented one starts with an FU-A that has S set.
        [Fact]
        public void H264NalOfMtuOrMtuPlusOneBytesIsNotALoneEndFragment()
        {
            foreach (var size in new[] { 100, 101 })
            {
                var input = AnnexB(Nal(0x65, size));
                var frame = new H264FrameCreator(100, 1, 90000, 96).CreateFrame(new MediaBuffer<byte>(input));
                var first = frame.Peek(0).DataPointer;
                Assert.True((first[0] & 0x1F) != 28 || (first[1] & 0x80) != 0, "size " + size);
                Assert.Equal(Nals(input), Nals(Reassemble(frame, new H264Frame())));
            }
        }

        [Fact]
        public void H264AccessUnitIsReadFromTheBufferOffset()
        {
            var nal1 = Nal(0x67, 10);
            var nal2 = Nal(0x65, 30);
            var data = new byte[100].Concat(new byte[] { 0, 0, 0, 10 }).Concat(nal1).Concat(new byte[] { 0, 0, 0, 30 }).Concat(nal2).ToArray();
            var frame = new H264FrameCreator(1400, 1, 90000, 96).CreateFrameFromAccessUnit(new MediaBuffer<byte>(data, 100, data.Length - 100));

            Assert.Equal(Nals(AnnexB(nal1, nal2)), Nals(Reassemble(frame, new H264Frame())));
        }

        // RFC 7798 4.4.3: an FU never carries the NAL unit header in its payload and the first FU has S set.
        // No packet, the last fragment included, is longer than the MTU.
        [Fact]
        public void H265NalOfExactlyTheMtuIsNotALoneEndFragment()
        {
            foreach (var size in new[] { 100, 199 })
            {
                var input = AnnexB(Nal(0x26, size, 0x01, true));
                var frame = new H265FrameCreator(100, 1, 90000, 97).CreateFrame(new MediaBuffer<byte>(input));
                var first = frame.Peek(0).DataPointer;

                Assert.True((first[0] >> 1 & 0x3F) != 49 || (first[2] & 0x80) != 0, "size " + size);
                Assert.All(Enumerable.Range(0, frame.PacketCount), i => Assert.InRange(frame.Peek(i).DataSize, 1, 100));
                Assert.Equal(Nals(input), Nals(Reassemble(frame, new H265Frame())));
            }
        }
    }
}
