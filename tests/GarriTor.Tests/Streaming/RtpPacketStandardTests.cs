using System;
using GarriTor.Rtp;
using Xunit;

namespace GarriTor.Tests.Streaming
{
    public class RtpPacketStandardTests
    {
        // RFC 3550 5.3.1: the header extension follows the CSRC list.
        [Fact]
        public void MixerPacketWithCsrcAndHeaderExtensionIsReadAndWrittenInRfcOrder()
        {
            var wire = new byte[]
            {
                0x91, 0x60, 0x00, 0x01, 0, 0, 0, 2, 0, 0, 0, 3,
                0x11, 0x22, 0x33, 0x44,
                0xBE, 0xDE, 0x00, 0x01, 0xCA, 0xFE, 0xBA, 0xBE,
                1, 2, 3
            };
            var packet = new RtpPacket(wire);

            Assert.True(packet.IsValidPacket);
            Assert.Equal(0xBEDE, packet.HeaderExtension.DefinedByProfile);
            Assert.Equal(new uint[] { 0xCAFEBABE }, packet.HeaderExtension.Extensions);
            Assert.Equal(new byte[] { 1, 2, 3 }, packet.DataPointer.ExtractArray());
            Assert.Equal(wire, packet.ToByteArray());
        }

        [Fact]
        public void ToneEventWrittenAtAnOffsetKeepsItsHeader()
        {
            var tone = new RtpPacketToneEvent { PayloadType = 101, SequenceNumber = 9, Ssrc = 0x0A0B0C0D, Event = 5, EndOfEvent = true, Volume = 10, Duration = 800, DataPointer = new OffsetBuffer<byte>(new byte[0]) };
            var buffer = new byte[20 + tone.HeaderSize];
            uint offset = 20;
            tone.ToByteArray(buffer, ref offset);

            var parsed = new RtpPacket(new ArraySegment<byte>(buffer, 20, (int)offset - 20));
            Assert.Equal(0x0A0B0C0D, parsed.Ssrc);
            Assert.Equal(9u, parsed.SequenceNumber);
            var parsedTone = new RtpPacketToneEvent(parsed);
            Assert.Equal(5, parsedTone.Event);
            Assert.Equal(800, parsedTone.Duration);
        }
    }
}
