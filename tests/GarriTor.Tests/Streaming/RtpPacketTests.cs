using System;
using GarriTor.Rtp;
using Xunit;

namespace GarriTor.Tests.Streaming
{
    public class RtpPacketTests
    {
        [Fact]
        public void BuildsAndParsesAPacketWithHeaderExtension()
        {
            var packet = new RtpPacket
            {
                PayloadType = 96,
                Marker = true,
                SequenceNumber = 0x1234,
                Timestamp = 90000,
                Ssrc = 0x1B66F2A3,
                DataPointer = new OffsetBuffer<byte>(new byte[] { 1, 2, 3, 4, 5 })
            };
            var bytes = packet.ToByteArray();
            Assert.Equal("80-E0-12-34-00-01-5F-90-1B-66-F2-A3-01-02-03-04-05", BitConverter.ToString(bytes.Array, 0, bytes.Count));

            packet.HeaderExtension = new RtpHeaderExtension { DefinedByProfile = 0xBEDE, Extensions = new uint[] { 0xCAFEBABE } };
            var parsed = new RtpPacket(packet.ToByteArray());

            Assert.True(parsed.IsValidPacket);
            Assert.True(parsed.Marker);
            Assert.Equal(96, parsed.PayloadType);
            Assert.Equal(0x1234u, parsed.SequenceNumber);
            Assert.Equal(90000, parsed.Timestamp);
            Assert.Equal(0x1B66F2A3, parsed.Ssrc);
            Assert.Equal(0xBEDE, parsed.HeaderExtension.DefinedByProfile);
            Assert.Equal(0xCAFEBABEu, parsed.HeaderExtension.Extensions[0]);
            Assert.Equal(new byte[] { 1, 2, 3, 4, 5 }, parsed.DataPointer.ExtractArray(parsed.DataPointer.Offset, parsed.DataSize));
        }

        [Fact]
        public void ReadsToneEventAndJpegPayloadHeaders()
        {
            var tone = new RtpPacketToneEvent { PayloadType = 101, Event = 5, EndOfEvent = true, Volume = 10, Duration = 800, DataPointer = new OffsetBuffer<byte>(new byte[0]) };
            var parsedTone = new RtpPacketToneEvent(new RtpPacket(tone.ToByteArray()));
            Assert.Equal(5, parsedTone.Event);
            Assert.True(parsedTone.EndOfEvent);
            Assert.Equal(10, parsedTone.Volume);
            Assert.Equal(800, parsedTone.Duration);

            // RFC 2435 main header: type-specific 0, offset 0x000102, type 1, Q 80, 640x480.
            var jpegPayload = new byte[] { 0, 0x00, 0x01, 0x02, 1, 80, 80, 60, 0xAA };
            var jpeg = new RtpPacketJpeg(new RtpPacket { PayloadType = 26, DataPointer = new OffsetBuffer<byte>(jpegPayload) });
            Assert.Contains("offset=258 type=1 Q=80 640x480", jpeg.ToString());
            Assert.Equal(1, jpeg.DataSize);
        }
    }
}
