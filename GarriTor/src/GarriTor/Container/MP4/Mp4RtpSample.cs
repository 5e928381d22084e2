/*
 * Parses one RTP hint sample: a 16-bit packet count and a reserved 16-bit field, then that many
 * packet entries read in turn from the same reader, keeping each whose Parse reports success.
 */
using System.Collections.Generic;

namespace GarriTor.Container.MP4
{
    // 1- Varies
    public class Mp4RtpSample
    {
        public Mp4RtpSample(MP4StreamReader reader)
        {
            Packets = new List<Mp4RtpPacket>();

            this.reader = reader;
        }

        readonly MP4StreamReader reader;

        ushort              PacketCount     { get; set; }
        ushort              Reserved        { get; set; }
        public List<Mp4RtpPacket> Packets         { get; set; }
        public byte[]             ExtraData       { get; set; }

        public bool Parse() {
            PacketCount = (ushort)reader.ReadShort();
            Reserved    = (ushort)reader.ReadShort();

            // The packets share one reader, so each parse must consume its whole entry before the
            // next one starts.
            for (int i = 0; i < PacketCount; i++) {
                Mp4RtpPacket packet = new Mp4RtpPacket(reader);
                if (packet.Parse()) {
                    Packets.Add(packet);
                }
            }

            return true;
        }
    }
}
