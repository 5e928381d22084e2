/*
 * Packetizes H.264 video into RTP packets. CreateFrame splits start-code input with NalSplitter,
 * while CreateFrameFromAccessUnit walks NAL units whose length prefix is LengthSizeMinusOne + 1
 * bytes long. Both pass their NAL list to CreatePacketizationMode1FramesPrivate. It sends each NAL
 * whole in one packet, or as FU-A fragments when the NAL is larger than Mtu + 1 bytes, taking
 * sequence numbers from the shared SequenceNumber counter. For access-unit input, and for
 * CreateFrame input with several NALs, the marker bit ends up only on the last packet.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using GarriTor.Helpers;

#endregion

namespace GarriTor.Rtp
{
    public class H264FrameCreator : FrameCreator
    {
        [EditorBrowsable(EditorBrowsableState.Never)] [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly NalSplitter splitter;

        /// <summary>
        /// Size of each NAL length prefix minus one, read by GetLength; the default 3 means
        /// four-byte prefixes.
        /// </summary>
        public int LengthSizeMinusOne;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public H264FrameCreator(int mtuSize, int ssrc, double clockResolution, int payloadType)
            : base(mtuSize, ssrc, clockResolution, payloadType)
        {
            splitter = new NalSplitter();
            LengthSizeMinusOne = 3;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override RtpFrame CreateFrame(MediaBuffer<byte> inputData)
        {
            // NalSplitter returns the NAL units found in the input; finding none throws.
            var nals = splitter.GetNals(inputData);
            if (nals.Count == 0)
            {
                throw new InvalidOperationException("no nals found");
            }

            var generateNaluLength = nals.Count > 1;
            var destinationFrame = CreatePacketizationMode1FramesPrivate(
                nals, true, generateNaluLength, generateNaluLength);
            // Packetization gives every whole-NAL packet its own marker, so with several NALs all
            // markers are reset and only the last packet in Packets' order keeps one; a single NAL
            // keeps the markers packetization set.
            if (nals.Count > 1)
            {
                RtpPacket lastPacket = null;
                foreach (var packet in destinationFrame.Packets.Values)
                {
                    (lastPacket = packet).Marker = false;
                }

                if (lastPacket != null)
                    lastPacket.Marker = true;
            }

            return destinationFrame;
        }

        internal enum StapACreation
        {
            Check,
            ForceCreate,
            No
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private RtpFrame CreatePacketizationMode1FramesPrivate(List<MediaBuffer<byte>> dataList,
            bool containsStartCodes = true, bool stapaCreation = false, bool generateNaluLength = false)
        {
            // A plain RtpFrame holds the packets, so its AddPacket does no STAP-A parsing here.
            var destinationFrame = new RtpFrame();

            foreach (var item in dataList)
            {
                RtpPacket packet = null;
                byte[] bytes = null;

                var index = item.Buffer.Offset;
                var header = item.Buffer.Array[index];

                var length = (uint)item.Buffer.Count;
                // An FU-A carries up to Mtu bytes after the NAL header, so a NAL of up to Mtu + 1
                // bytes goes whole; a single FU-A would have E set and no S (RFC 6184 5.8).
                if (item.Buffer.Count <= Mtu + 1)
                {
                    // Whole NAL in one packet with the marker set; the NAL header stays as the
                    // payload's first byte.
                    packet = new RtpPacket
                    {
                        Ssrc = Ssrc,
                        Timestamp = (Timestamp + item.StartTime.TotalSeconds * Clock).ToIntSafeTrunc(),
                        SequenceNumber = SequenceNumber,
                        PayloadType = PayloadType,
                        Marker = true
                    };
                    // SequenceNumber is creator state shared across calls, advanced once per
                    // packet.
                    SequenceNumber++;
                    packet.DataPointer = new OffsetBuffer<byte>((int)length);
                    Array.Copy(item.Buffer.Array, item.Buffer.Offset, packet.DataPointer.Array, 0, (int)length);

                    destinationFrame.AddPacket(packet);
                }
                else
                {
                    // FU-A path: index skips the original NAL header byte, whose bits are spread
                    // over the two FU bytes of each fragment.
                    var end = item.Buffer.Offset + item.Buffer.Count;
                    index++;
                    var firstFragmentationPacket = true;
                    bytes = new byte[2];
                    // FU indicator: the header's top three bits plus type 28, e.g. 0x65 gives 0x60
                    // + 28 = 0x7C.
                    bytes[0] = (byte)((header & 0xE0) + 28);

                    var n = (uint)Mtu;
                    while (index < end)
                    {
                        packet = new RtpPacket();
                        // When the remaining bytes fit in one fragment, that fragment gets the E
                        // bit (0x40) and the marker. E.g. a 2001-byte NAL with Mtu 1000 leaves
                        // 2000 bytes: 1000 go in the S fragment and the last 1000 in the E
                        // fragment.
                        if (end - index <= Mtu)
                        {
                            n = (uint)(end - index);
                            bytes[1] = (byte)((header & 0x1F) + 0x40);
                            packet.Marker = true;
                        }
                        else
                        {
                            n = (uint)Mtu;
                            if (firstFragmentationPacket)
                            {
                                firstFragmentationPacket = false;
                                // The first fragment carries the S bit, e.g. header 0x65 gives FU
                                // header 0x85.
                                bytes[1] = (byte)((header & 0x1F) + 0x80);
                            }
                            else
                            {
                                // Middle fragments carry only the NAL type bits.
                                bytes[1] = (byte)(header & 0x1F);
                            }

                            packet.Marker = false;
                        }

                        packet.Ssrc = Ssrc;
                        // Every fragment shares the NAL's timestamp: the base Timestamp plus
                        // StartTime in seconds times Clock, truncated.
                        packet.Timestamp = (Timestamp + item.StartTime.TotalSeconds * Clock).ToIntSafeTrunc();
                        packet.SequenceNumber = SequenceNumber;
                        packet.PayloadType = PayloadType;
                        SequenceNumber++;

                        // Each fragment is n payload bytes after the two FU bytes.
                        packet.DataPointer = new OffsetBuffer<byte>((int)n + 2) { [0] = bytes[0], [1] = bytes[1] };

                        Array.Copy(item.Buffer.Array, index, packet.DataPointer.Array, 2, (int)n);
                        destinationFrame.AddPacket(packet);
                        index += (int)n;
                    }
                }
            }

            return destinationFrame;
        }

        /// <summary>
        /// Reads a big-endian length of LengthSizeMinusOne + 1 bytes, with a direct path for four
        /// bytes; e.g. 00 00 01 2C gives 300.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetLength(byte[] buffer, int offset)
        {
            if (LengthSizeMinusOne == 3)
            {
                return (buffer[offset] << 24) | (buffer[offset + 1] << 16) | (buffer[offset + 2] << 8)
                       | buffer[offset + 3];
            }

            var length = 0;
            for (var i = 0; i < LengthSizeMinusOne + 1; i++)
            {
                length <<= 8;
                length |= buffer[offset + i];
            }

            return length;
        }

        /// <summary>
        /// Copies each length-prefixed NAL out of the input, giving every copy the whole input's
        /// start and end time so all packets share one timestamp.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RtpFrame CreateFrameFromAccessUnit(MediaBuffer<byte> inputData)
        {
            var data = inputData.Buffer.Array;
            var offset = inputData.Buffer.Offset;
            var nals = new List<MediaBuffer<byte>>();
            while (offset < inputData.Buffer.Offset + inputData.Buffer.Count)
            {
                var length = GetLength(data, offset);
                // A length larger than the whole input stops parsing and returns null.
                if (length > inputData.Buffer.Count)
                {
                    return null;
                }

                // Skips the prefix before copying, so nalData holds the NAL without it.
                offset += LengthSizeMinusOne + 1;
                var nalData = new byte[length];
                Array.Copy(data, offset, nalData, 0, length);
                offset += length;

                var nm = new MediaBuffer<byte>(nalData, inputData.StartTime, inputData.EndTime);
                nals.Add(nm);
            }

            var destinationFrame = CreatePacketizationMode1FramesPrivate(nals, false, false);
            RtpPacket lastPacket = null;
            foreach (var packet in destinationFrame.Packets.Values)
            {
                (lastPacket = packet).Marker = false;
            }

            if (lastPacket != null)
                lastPacket.Marker = true;

            return destinationFrame;
        }
    }
}
