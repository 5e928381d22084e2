using GarriTor.Helpers;
using GarriTor.Rtp;

using System.Collections.Generic;

namespace GarriTor.Container.MP4
{
    // 0-11 bytes
    public class Mp4RtpPacket
    {
        readonly List<Mp4RtpConstructor>    Constructors;
        readonly Mp4RtpConstructorParser    ctorParser;

        readonly MP4StreamReader            reader;

        public Mp4RtpPacket(MP4StreamReader reader)
        {
            Constructors = new List<Mp4RtpConstructor>();

            this.reader     = reader;
            ctorParser      = new Mp4RtpConstructorParser(reader);
        }

        // [   0 -  31]uint32   Relative Time
        public int RelativeTime { get; set; }
        // [     32]bit(1)      P-Bit                   Reserved? but represents the paddingflag
        public bool PBit { get; set; }
        // [     33]bit(1)      X-Bit                   Reserved? but represents the headerextension bit in the RTP packet.
        public bool XBit { get; set; }
        // [     34]bit(1)      M-Bit                   Represents the Marker in the RTP Packet.
        public bool MBit { get; set; }
        // [35 - 41]bit(7)      Payload Type            The payload type of the data being sent.
        public byte PayloadType { get; set; }
        // [42 - 57]uint16      RTP Sequence Seed       This will be added to the RTP packet sequence number.
        public ushort RTPSequenceSeed { get; set; }
        // [     58]reserved(6)                         For future expansion
        // [     59]bit(1)      Extra Flag              Signifies if there are extra octets at the end of the packet to decode.
        public bool ExtraFlag { get; set; }
        // [     60]bit(1)      BFrame Flag             If this packet is part of a Bidirectional frame
        public bool BFrameFlag { get; set; }
        // [     61]bit(1)      Repeat Flag             If this packet is a repeat of the previout packet.
        public bool RepeatFlag { get; set; }
        // [61-79]uint16        Entry Count              TLV = uint32 (size), uint64 (media time), uint8 (track ref index)
        public ushort EntryCount { get; set; }

        public IList<Mp4RtpOffsetTlv> TlvOffsets { get; private set; }

        /// <summary>
        /// Reads the fixed 12-byte header, then the optional extra block, then EntryCount
        /// constructors. It always returns true.
        /// </summary>
        public bool Parse() {
            RelativeTime    = reader.ReadInt32();
            byte temp       = reader.ReadByte();
            
            // The top two bits of this byte are not read. P and X sit at bits 5 and 4.
            PBit            = ((temp >> 5) & 0x01) == 1;
            XBit            = ((temp >> 4) & 0x01) == 1;
            temp            = reader.ReadByte();
            
            MBit            = ((temp >> 7) & 0x01) == 1;
            PayloadType     = (byte)(temp & 0x7F);
            
            RTPSequenceSeed = reader.ReadUShort();
            
            // The reserved byte must still be consumed so the next read lands on the flags byte.
            temp            = reader.ReadByte();    // Reserved
            temp            = reader.ReadByte();

            ExtraFlag       = ((temp >> 2) & 0x01) == 1;
            BFrameFlag      = ((temp >> 1) & 0x01) == 1;
            RepeatFlag      = (temp & 0x01) == 1;

            EntryCount      = reader.ReadUShort();

            // TlvOffsets stays null unless ExtraFlag is set.
            if (ExtraFlag) {
                uint extraLength = reader.ReadUnsignedInt32();
                // extraLength counts its own 4 bytes and each TLV takes 12, so 28 gives (28 - 4) /
                // 12 = 2 entries. A length under 4 gives none rather than wrapping the unsigned
                // subtraction.
                uint count = extraLength >= 4 ? (extraLength - 4) / 12 : 0;

                TlvOffsets = new List<Mp4RtpOffsetTlv>();

                for (int i = 0; i < count; i++) {
                    Mp4RtpOffsetTlv tvlOffset = new Mp4RtpOffsetTlv(new Box(reader));
                    TlvOffsets.Add(tvlOffset);
                }
            }

            for (ushort i = 0; i < EntryCount; i++) {
                Mp4RtpConstructor ctor = ctorParser.Parse();
                // Constructors the parser returns as null are dropped, so Constructors can hold
                // fewer than EntryCount.
                if (ctor != null) {
                    Constructors.Add(ctor);
                }
            }
            return true;
        }

        /// <summary>
        /// Only the marker, payload type and seed go into the packet header. RelativeTime and the
        /// TLV offsets are not applied here.
        /// </summary>
        public RtpPacket ConstructPacket(Mp4Track referenceTrack) {
            RtpPacket packet = new RtpPacket() {
                Marker          = MBit,
                PayloadType     = PayloadType,
                SequenceNumber  = RTPSequenceSeed
            };

            OffsetBuffer<byte> buffer = new OffsetBuffer<byte>(0);

            // Each constructor appends to the buffer it is given and returns the result, so list
            // order sets payload order. With no constructors DataPointer is never assigned.
            foreach (Mp4RtpConstructor ctor in Constructors) {
                buffer = ctor.ConstructPayload(referenceTrack, buffer);
                packet.DataPointer = buffer;
            }

            return packet;
        }
    }
}
